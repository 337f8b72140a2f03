using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
    public class ServicesManager : MoreMountains.Tools.Singleton<ServicesManager>
    {
        // Start is called before the first frame update
        void Start()
        {
            // Easy Mobile game services are initialised once, when this singleton starts.
            EasyMobile.GameServices.ManagedInit ();
        }

        // Update is called once per frame
        void Update()
        {

        }   
    }
}
