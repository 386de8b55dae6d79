/*
 * Initializes the Tapjoy SDK on start, requests a placement shortly afterwards, and converts any
 * nonzero currency balance into lobby gems. When placement content is not ready, the SDK is
 * initialized again and the request repeated.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using Prime31;

public class Tapjoy_Script : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it refers to the most recently started instance.
    /// </summary>
    public static Tapjoy_Script instance;

    public string SdkName;
    public string PlacementName;

    // Use this for initialization
    void Start()
    {
        instance = this;

        Tapjoy.init(SdkName, true, null);
        Tapjoy.onCurrencyBalance = GetGold;

        StartCoroutine("InitTapjoyADS");
    }

    IEnumerator InitTapjoyADS()
    {
        // Waits 0.2 seconds after init before requesting the placement.
        yield return new WaitForSeconds(0.2f);

        Tapjoy.requestPlacement(PlacementName);
    }

    public void Set_Tapjoy()
    {
        if(!Tapjoy.isPlacementContentAvailable(PlacementName))
        {
            Tapjoy.init(SdkName, true, null);

            StartCoroutine("InitTapjoyADS");
        }
    }

    void GetGold(int getpoint)
    {
        // A balance of 30 is spent on Tapjoy, added as 30 gems, saved, and shown as "+30".
        if (getpoint != 0)
        {
            Tapjoy.spendCurrency(getpoint);

            GameScript_Lobby_MMS.instance.Plus_Gem(getpoint);
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();

            EffectManager.instance.SystemMessage_Gem("+" + getpoint, 1);
        }
    }

    void ShowTapjoy()
    {
        if (Tapjoy.isPlacementContentAvailable(PlacementName))
        {
            Tapjoy.showPlacementContent(PlacementName);
        }
        else
        {
            Tapjoy.init(SdkName, true, null);

            StartCoroutine("InitTapjoyADS");
        }
    }

    void GetAvailGem()
    {
        // The balance arrives through GetGold, which Start registers as the callback.
        Tapjoy.getCurrencyBalance();
    }
}
