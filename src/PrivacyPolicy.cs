/*
 * Opens the privacy policy page with the platform's default URL handler when called.
 */
using UnityEngine;

public class PrivacyPolicy : MonoBehaviour
{
    public void PP__PrivacyPolicy()
    {
        Application.OpenURL("https://privacy.example/policy");
    }

}
