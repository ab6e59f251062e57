using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerMovement : MonoBehaviour
{
    [Header("Movement Data")]
    public float speed;
    public int currentLevel;


    private Rigidbody2D playerRb;


    // Start is called before the first frame update
    void Start()
    {
        playerRb = GetComponent<Rigidbody2D>();
        // Stops collisions from spinning the body, which would also turn the transform-relative
        // move axes.
        playerRb.freezeRotation = true;
    }

    // Update is called once per frame
    void Update()
    {
        Move();

        // Retry Level
        if (Input.GetKeyDown(KeyCode.R))
        {
            Retry();
        }

    }

    void Move()
    {
        // Calculate movement input vectors
        float moveInputX = Input.GetAxisRaw("Horizontal");
        float moveInputY = Input.GetAxisRaw("Vertical");
        // Input is relative to the player's own facing, not world axes.
        Vector2 movement = transform.right * moveInputX + transform.up * moveInputY;

        // Apply force to the player in the direction of movement
        playerRb.AddForce(movement.normalized * speed * Time.deltaTime, ForceMode2D.Impulse);

    }

    public void Retry()
    {
        //Load the Current Saved Index
        SceneManager.LoadScene(currentLevel);

    }

   


}
