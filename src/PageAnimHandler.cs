/*
 * Plays or reverses the tweens of every TweenHandler found under this object when Call_TweenIn or
 * Call_TweenOut is called; Start gathers the list, replacing any set in the inspector, and
 * destroyed entries are skipped.
 */
using UnityEngine;

public class PageAnimHandler : MonoBehaviour {
	public TweenHandler[] Tween_Objs;
	private bool mb_FstTime = false;

	void OnEnable (){
		if (!mb_FstTime) {
			mb_FstTime = true;
			return;
		}
	}
	void Start () {
		Tween_Objs= this.gameObject.GetComponentsInChildren<TweenHandler>();
	}
	public void Call_TweenIn(){
		for (int i = 0; i<Tween_Objs.Length; i++) {
			if(Tween_Objs[i]!=null){
				Tween_Objs[i].Call_Anim ();
			}
		}
	}
	public void Call_TweenOut(){
		for (int i = 0; i<Tween_Objs.Length; i++) {
			if(Tween_Objs[i]!=null)
				Tween_Objs[i].Reverse_Anim ();
		}
	}
}
