using UnityEngine;

public class Links_Fun : MonoBehaviour
{
    // The maker's page on the store, and the privacy policy.
    public string more = "https://play.google.com/store/apps/developer?id=Example+Games";
    public string privacy = "https://www.example.com/privacy-policy";
}
