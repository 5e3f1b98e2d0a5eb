/*
 * On start, hides every panel in OffPanels and then shows OnPanel if one is assigned.
 */
using UnityEngine;

public class UIOrder : MonoBehaviour {
	
	public GameObject[] OffPanels;
	public GameObject OnPanel;
	
	void Start () {
		foreach (GameObject panel in OffPanels) {
			panel.SetActive(false);
		}
		if(OnPanel)
			OnPanel.SetActive(true);
	}
}
