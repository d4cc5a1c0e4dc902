/*
 * Shows an ad banner while the failure window exists and resets the main banners when it is
 * destroyed.
 */
using UnityEngine;

public class WindowFailure : Window
{
    private void Start()
    {
        AdMediator.showBanner();
    }
    
    private void Update()
    {
    }

    private void OnDestroy()
    {
        IAS_Manager.Instance.ResetMainBanners();
    }

}
