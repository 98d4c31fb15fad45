using UnityEngine;

/// <summary>
/// Banner settings are read once in Start, so edits made after the scene starts are not applied.
/// </summary>
[System.Serializable]
public class AdmobBanner : MonoBehaviour {
	public string publisherId = "YOUR_PUBLISHER_ID"; /* Enter Your Ad Publisher Key In Quotes */
	public float refreshRate = 60.0f; /* Ad Refresh Rate In Seconds */
	public string testDevice = "test_device_code_here"; /* Test Device Unique Identifier */
	
	public void Start(){
		// Hands the publisher key, test device and refresh period in seconds to the AdMob
		// observer, which builds the banner on screen.
		AdBannerObserver.Initialize(this.publisherId, this.testDevice, this.refreshRate); /* BUILD THE AD IN THE DEVICE SCREEN */
	}

	public void Main(){}
}
