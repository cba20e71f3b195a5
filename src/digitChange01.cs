/*
 * Steps a sprite digit through 0, 1, 2 and back to 0, both on a mouse click and when another
 * object sends it flip. Each step also sets the static digitChange02.night flag, which is true
 * only while this digit shows 2. The current digit lives in dn and picks which of the sprites d0
 * to d9 is shown, and Start resets both to 0.
 */
using UnityEngine;

[System.Serializable]
public class digitChange01 : MonoBehaviour {

	/// <summary>
	/// The digit currently shown; Start overwrites any value set in the inspector with 0.
	/// </summary>
	public int dn;
	
	public Sprite d0;
	public Sprite d1;
	public Sprite d2;
	public Sprite d3;
	public Sprite d4;
	public Sprite d5;
	public Sprite d6;
	public Sprite d7;
	public Sprite d8;
	public Sprite d9;
	public virtual void Start() {
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d0;
		dn = 0;
	}

	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnMouseDown () {
		if (dn == 0) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d1;
			dn = 1;
			// All instances share night, so whichever one stepped last decides its value.
			digitChange02.night = false;
		}
		
		else if(dn == 1) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d2;
			dn = 2;
			digitChange02.night = true;
		}
		
		else if(dn == 2) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d0;
			dn = 0;
			digitChange02.night = false;
		}	
		
	}
	
	/// <summary>
	/// Runs the same 0 to 2 cycle as a click. Values 3 to 8 would advance by one and 9 would wrap
	/// to 0 without touching night, but Start and the steps here only ever leave dn at 0, 1 or 2.
	/// </summary>
	public virtual void flip () {
		if (dn == 0) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d1;
			dn = 1;
			digitChange02.night = false;
		}
		
		else if(dn == 1) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d2;
			dn = 2;
			digitChange02.night = true;
		}
		
		else if(dn == 2) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d0;
			dn = 0;
			digitChange02.night = false;
		}
		
		else if(dn == 3) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d4;
			dn = 4;
		}
		
		else if(dn == 4) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d5;
			dn = 5;
		}
		
		else if(dn == 5) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d6;
			dn = 6;
		}
		
		else if(dn == 6) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d7;
			dn = 7;
		}
		
		else if(dn == 7) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d8;
			dn = 8;
		}
		
		else if(dn == 8) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d9;
			dn = 9;
		}
		
		else if(dn == 9) {
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = d0;
			dn = 0;
		}	
		
	}
	public virtual void Main() {
	}
}
