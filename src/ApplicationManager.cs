/*
 * Scene buttons call these: Quit goes through MasterPiece.Quit, which saves the player's progress
 * before Application.Quit (no effect inside the editor); LoadLevel loads a level through MasterPiece.
 */
using UnityEngine;

public class ApplicationManager : MonoBehaviour
{
    public ApplicationManager()
    {
    }

    public void Quit()
    {
        MasterPiece.Quit();
    }

    public void LoadLevel(int LevelNumber)
    {
        MasterPiece.LoadLevel(LevelNumber);
    }
}
