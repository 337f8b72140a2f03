using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using MoreMountains.Tools;

public class SplashScreen : MonoBehaviour
{
    public VideoPlayer videoPlayer;

    // Start is called before the first frame update
    void Start()
    {
        // loopPointReached fires when the clip reaches its end, which moves on to the home scene.
        videoPlayer.loopPointReached += EndReached;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void EndReached(VideoPlayer vp) 
    {
        LoadingSceneManager.LoadScene("Home");
    }
}
