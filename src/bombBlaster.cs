using UnityEngine;

public class bombBlaster : MonoBehaviour
{
    public Explosions _Explosions;
    public GameObject _bomber;
    private gunCustom _guncustom;
    // Start is called before the first frame update
    void Start()
    {
        _guncustom = FindObjectOfType<gunCustom>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        // Only an Enemy with this exact object name sets off the bomb. Renaming that instance
        // stops it triggering.
        if(other.gameObject.tag == "Enemy" && other.gameObject.name =="CH FILE 2 Bobmer") //its currently set for single prefab but it can be extended as pass list of prefab to check for multiple prefabs
        {
            Debug.Log("phar do bomb");
            _Explosions.CreateExplosion();
            Destroy(_bomber);
            // Gives the explosion 1.5 s before the level fails.
            Invoke("failLevelSomeLate", 1.5f);
        }
    }

    private void failLevelSomeLate()
    {
        _guncustom.LevelFailed();
    }
}
