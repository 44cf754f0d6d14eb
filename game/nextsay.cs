/*
 * A trigger entry counts only when the quest component on questbox has inprogress3 at 100 or more.
 * From then on a panel scaled from 1920x1080 offers an Ok button that loads the scene at build
 * index level.
 */
using UnityEngine;

public class nextsay : MonoBehaviour {

    public float native_width;
    public float native_height;
    public GameObject questbox;
    public quest st;
    public int level;
    public int pressed = 0;


    public nextsay()
    {
        native_width = 1920;
        native_height = 1080;

    }
    void Awake()
    {
        // Replaces st with the quest found on questbox, so questbox must be assigned before Awake
        // runs.
        st = (quest)questbox.GetComponent(typeof(quest));
    }
    void OnTriggerEnter()
    {
            if (st.inprogress3 >= 100)
                pressed += 100;
    }
    void OnGUI()
    {
        if (pressed >= 100)
        {
        float scl_x = Screen.width / native_width;
        float scl_y = Screen.height / native_height;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
            GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "quest");
            GUI.Label(new Rect(900, 700, 1000, 1000), "Ok, you are ready...");
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 300, 100, 100), "Ok"))
            {
            Application.LoadLevel (level);
}
        }
      
    }

    public void  Main (){}
}
