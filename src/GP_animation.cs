using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mission banners: the extra-task progress banner and the target-task hint.
/// </summary>
public class GP_animation : MonoBehaviour
{
	public GameObject ExtraTask;
	public Text TxtExtraTask;
	public GameObject TargetTask;

	public void ExtraTaskCompleteShow(string text)
	{
		TxtExtraTask.text = text;
		ExtraTask.SetActive(true);
	}

	public void ExtraTaskCompleteHide()
	{
		ExtraTask.SetActive(false);
	}

	public void TargetTaskTextShow()
	{
		TargetTask.SetActive(true);
	}
}
