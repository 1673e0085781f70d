/*
 * Each frame, once local data has loaded, writes the saved diamond count into the label.
 */
using UnityEngine;
using Soomla.Store;
using UnityEngine.UI;

public class CurrencyPanel : MonoBehaviour {

	public Text coinsLabel;
	void Update () {
		if(LocalDataManager.Instance.isDataLoaded){
			coinsLabel.text = DataManager.Instance.persistentObject.diamonds.ToString();
		}
	}
}
