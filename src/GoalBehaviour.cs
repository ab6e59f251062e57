/*
 * Tracks whether a box-tagged collider is inside this goal's trigger and plays a sound from a
 * child object when a box enters or leaves. WinCondition reads goalOccupied every frame.
 */
using UnityEngine;
using UnityEngine.Audio;

public class GoalBehaviour : MonoBehaviour
{
    public bool goalOccupied;
    public AudioSource boxEnterAudioSource;
    public AudioSource boxExitAudioSource;

    void Start()
    {
        Transform boxEnterChild = transform.Find("BoxEnter");
        Transform boxExitChild = transform.Find("BoxExit");

        // If the child is missing, only an error is logged and the field keeps its Inspector
        // value.
        if (boxEnterChild != null)
            boxEnterAudioSource = boxEnterChild.GetComponent<AudioSource>();
        else
            Debug.LogError("BoxEnter AudioSOurce not Found");


        if (boxExitChild != null)
            boxExitAudioSource = boxExitChild.GetComponent<AudioSource>();
        else
            Debug.LogError("BoxExit AudioSOurce not Found");
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Colliders without the Box tag, such as the player, are ignored.
        if(collision.CompareTag("Box"))
        {
            goalOccupied = true;
            boxEnterAudioSource.Play();
        }     
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Box"))
        {
            goalOccupied = false;
            Debug.Log("Goal Occupied:" + goalOccupied + " Box has exited the win condition");
            boxExitAudioSource.Play();
        }
    }
}
