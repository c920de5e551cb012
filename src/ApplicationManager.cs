/*
 * Provides Quit, which calls Application.Quit; that call has no effect inside the editor.
 */
using UnityEngine;

public class ApplicationManager : MonoBehaviour
{
    public ApplicationManager()
    {
    }

    public void Quit()
    {
        Application.Quit();
    }

    public void LoadLevel(int LevelNumber)
    {
    }
}
