/*
 * Pauses the scoreboard timer and spawns the press-space prompt when a Player-tagged collider
 * enters this trigger; while the timer stays paused, later entries spawn nothing.
 */
using UnityEngine;

public class TutorialTrigger : MonoBehaviour
{
    public GameObject bubble;
    public TutorialBubble tutBubble;
    public bool completed = false;
    public GameObject pressSpace;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == GameTags.Player) 
        {
            // pauseTime doubles as a guard: a prompt spawns only while time is running.
            if (!ScoreBoard.singleton.pauseTime)
            {
                ScoreBoard.singleton.pauseTime = true;
                ShowPressSpace();
            }
        }
    }

    private void ShowPressSpace()
    {
        // Spawns at the same position that TutorialImmigrants.ShowPressSpace uses.
        Instantiate(pressSpace, new Vector3(0.16f, -2f, -2.57f), Quaternion.identity);
    }

    private void PauseTime()
    {
        ScoreBoard.singleton.pauseTime = true;
    }
}
