/*
 * Adapts a transform to the screen once, in Start. Its x position always passes through
 * UIResolutionSet.newPosX; its scale is converted on x alone when ShouldScale is set, or on x and
 * y when only scalexy is set.
 */
using UnityEngine;

public class adjustToScreen : MonoBehaviour
{

	public bool ShouldScale;
	public bool scalexy=false;


	void Awake()
	{
		
	}
	// Use this for initialization
	void Start()
	{
		transform.position = new Vector3(UIResolutionSet.newPosX(transform.position.x), transform.position.y, transform.position.z);

		// ShouldScale wins when both flags are set, so scalexy has no effect then.
		if (ShouldScale)
		{
			transform.localScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x), transform.localScale.y, transform.localScale.z);
		}
		else if (scalexy)
		{
			transform.localScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x), UIResolutionSet.newScaleValue(transform.localScale.y), transform.localScale.z);
		}

	}


	

	// Update is called once per frame
	void Update()
	{
	}
}
