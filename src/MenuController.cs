/*
 * Fades the menu in and out. Each frame, the music and a full-screen image ease toward audible and
 * clear. Once StartGame sets SceneEnding, they ease toward silent and black instead, and scene
 * index 1 loads when the image is nearly opaque.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuController : MonoBehaviour
{
    public Image Fader;
    public bool SceneEnding;
    public float FadeInSpeed = 1.0f;
    public float FadeOutSpeed = 1.0f;
    public bool FadeOut;
    public AudioSource BGMusic;

    void Awake()
    {
        // Starts silent so that Update's lerp fades the music in from zero.
        BGMusic.volume = 0;
    }

    void Start()
    {
        Cursor.lockState = CursorLockMode.Confined;
        Cursor.visible = true;

    }

    // Update is called once per frame
    void Update()
    {
        if (SceneEnding)
        {
            BGMusic.volume = Mathf.Lerp(BGMusic.volume, 0.00f, 0.25f * Time.deltaTime);
            Fader.color = Color.Lerp(Fader.color, Color.black, FadeOutSpeed * Time.deltaTime);

            // Lerp only approaches black without reaching it, so this 0.99 threshold is what lets
            // the load fire.
            if (Fader.color.a >= 0.99f)
            {
                SceneManager.LoadScene(1);
            }
        }
        else
        {
            BGMusic.volume = Mathf.Lerp(BGMusic.volume, 0.25f, 0.25f * Time.deltaTime);
            Fader.color = Color.Lerp(Fader.color, Color.clear, FadeInSpeed * Time.deltaTime);
        }
    }

    public void StartGame()
    {
        SceneEnding = true;
    }

    public void Quit()
    {
        Application.Quit();
    }
}
