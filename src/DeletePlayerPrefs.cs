/*
 * Clears every saved PlayerPrefs value, then reloads the active scene by build index so its
 * scripts start again without saved data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DeletePlayerPrefs : MonoBehaviour
{
	public void DeleteAllPlayerPrefs()
	{
		PlayerPrefs.DeleteAll();
		SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex);
	}
}
