/*
 * Switches panels on a click, hiding OffPanel before showing OnPanel.
 */
using UnityEngine;

public class ShowPanelButton : MonoBehaviour {

	public GameObject OffPanel;
	public GameObject OnPanel;
	
	void OnClick() {
		OffPanel.SetActive(false);
		OnPanel.SetActive(true);
	}
}
