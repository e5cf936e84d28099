using UnityEngine;

public class lvlSixScript : MonoBehaviour
{
    private DrugDealerManager _drugdealermanager;
    private bool _b_meatingDone;

    // Start is called before the first frame update
    void Start()
    {
        _b_meatingDone = false;
        _drugdealermanager = FindObjectOfType<DrugDealerManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only the first trigger entry, from any collider, reports the meeting. Later entries are
    /// ignored for the life of this object.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (!_b_meatingDone)
        {
            Debug.Log("stop Running Animation");
            _drugdealermanager.OnSupplierReciverMeeting();
            _b_meatingDone = true;
        }
    }
}
