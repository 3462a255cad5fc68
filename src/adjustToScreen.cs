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

		if (ShouldScale)
		{
			Vector3 ScaleValue = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x), transform.localScale.y, transform.localScale.z);
			transform.localScale = ScaleValue;
		}
		else if (scalexy)
		{
			Vector3 ScaleValue = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x), UIResolutionSet.newScaleValue(transform.localScale.y), transform.localScale.z);
			transform.localScale = ScaleValue;
		}

	}


	

	// Update is called once per frame
	void Update()
	{
	}
}
