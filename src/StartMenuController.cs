using UnityEngine;

public class StartMenuController : MonoBehaviour
{
    public GameObject startMenu; // The start menu object
    public CanvasGroup canvasGroup; // The canvas group of the start menu

    // Function to show start menu
    public void ShowStartMenu()
    {
        startMenu.SetActive(true);
        // Both startMenu and canvasGroup must be assigned, or these calls throw.
        canvasGroup.blocksRaycasts = true; // Enable raycast blocking
    }

    // Function to hide start menu
    public void HideStartMenu()
    {
        startMenu.SetActive(false);
        // Clearing raycast blocking lets clicks reach the UI underneath.
        canvasGroup.blocksRaycasts = false; // Disable raycast blocking
    }
}
