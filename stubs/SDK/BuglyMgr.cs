// Plain stand-in for the Bugly crash-report manager component: it reports nothing.
using UnityEngine;

public class BuglyMgr : MonoBehaviour
{
}
