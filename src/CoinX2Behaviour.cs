/*
 * Carries a coin amount that is written to and read back from JSON when saving and loading.
 */
using jalnemex;
using jalnemex.SimpleJSON;
using UnityEngine;


public class CoinX2Behaviour : MonoBehaviour, ISaveable
{
    public int          coinAmount  = 100;

    //---------------------------------------

    public JSONClass    Save()
    {
        JSONClass   data    = new JSONClass();

        data["coinAmount"].AsInt    = coinAmount;
        return data;
    }

    public void         Load(JSONNode N)
    {
        // Data without this key leaves the current amount, 100 by default, unchanged.
        if(N["coinAmount"] != null)
        {
            coinAmount  = N["coinAmount"].AsInt;
        }
    }
}
