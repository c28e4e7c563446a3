/*
 * Opens an app store page for an app when clicked.
 */
using UnityEngine;

/// <summary>
/// app推广(9合)小程序
/// </summary>
public class NineKeAds : MonoBehaviour
{

    private void OnClick()
    {
        // The store URI is passed to the platform, and its result is ignored.
        Application.OpenURL("market://details?id=com.melvenia.nineke");
    }
}
