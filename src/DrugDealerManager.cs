using UnityEngine;

public class DrugDealerManager : MonoBehaviour
{
    public SucideBomberManager[] _dealers;

    /// <summary>
    /// The meeting is done: each dealer walks off along its waypoints.
    /// </summary>
    public void OnSupplierReciverMeeting()
    {
        for (int i = 0; i < _dealers.Length; i++)
        {
            _dealers[i]._b_meatingDone = true;
        }
    }
}
