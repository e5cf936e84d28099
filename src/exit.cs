/*
 * Keeps one exit object alive across scene loads: the first instance marks itself persistent and
 * is stored in the static field, while later copies destroy themselves. Escape or ExitCall shows
 * the exit panel, and Quit ends the application.
 */
using UnityEngine;


public class exit : MonoBehaviour
{
    public GameObject ExitPanel;
    public static GameObject instanc;

    // Use this for initialization
    void Start()
    {
        if (instanc == null)
        {
            DontDestroyOnLoad(gameObject);
            instanc = gameObject;
        }
        else
        {
            Destroy(gameObject);

        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ExitCall();
        }
    }

    public void ExitCall()
    {
        ExitPanel.SetActive(true);
       
    }

    public void exitclose()
    {
       
    }
    
    public void Quit()
    {
        Application.Quit();
    }
}
