/*
 * Shows a fridge dialog after trigger entry whose take button stocks the inventory component on
 * inventor. The same click closes the dialog and moves pass1, pass2 and pass3 to the positions of
 * pass11, pass22 and pass33. The amounts it adds are what passenger checks before its give buttons
 * appear.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class fridge : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public UnityEngine.GameObject pass1;
	public UnityEngine.GameObject pass2;
	public UnityEngine.GameObject pass3;
	public UnityEngine.GameObject pass11;
	public UnityEngine.GameObject pass22;
	public UnityEngine.GameObject pass33;
	public UnityEngine.GameObject inventor;
	public inventory st;
	public int number1;
	public int number2;
	public int number3;
	public int pressed;
	public fridge()
	{
		this.native_width = 1920;
		this.native_height = 1080;
		this.number1 = 100;
		this.number2 = 100;
		this.number3 = 59;
	}

	public virtual void Start()
	{
		this.st = (inventory) this.inventor.GetComponent(typeof(inventory));
	}

	public virtual void OnTriggerEnter()
	{
		// No cap here: two entries give 200, and one take then leaves pressed at 100, so the
		// dialog stays up.
		this.pressed = this.pressed + 100;
	}

	public virtual void OnGUI()
	{
		if (this.pressed >= 100)
		{
			float scl_x = Screen.width / this.native_width;
			float scl_y = Screen.height / this.native_height;
			// The scaling matrix is set only while the dialog shows.
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
			GUI.Label(new Rect(900, 450, 2500, 1000), "Please bring this food to the 3 passengers in the 1st series in business class. ");
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "Fridge");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3800) / 10 + 200, 300, 150), "take"))
			{
				// Fixed amounts are added whatever number1..3 hold, so each further click adds
				// them again; amount2 of 100 and amount3 of 59 clear passenger's minimum of 10.
				this.st.amount3 = this.st.amount3 + 59;
				this.number3 = 0;
				this.st.amount2 = this.st.amount2 + 100;
				this.number2 = 0;
				this.st.amount1 = this.st.amount1 + 100;
				this.number1 = 0;
				this.pressed = this.pressed - 100;
				this.pass1.transform.position = this.pass11.transform.position;
				this.pass2.transform.position = this.pass22.transform.position;
				this.pass3.transform.position = this.pass33.transform.position;
			}
		}
	}

	public virtual void Main()
	{
	}
}
