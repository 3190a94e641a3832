// Stand-in for the Android Native plug-in's saved games tab: winsmanager only holds a field of it.
using UnityEngine;

namespace SA.AN.GOOGLE_SAVED_GAMES
{
    public class SavedGamesTab : MonoBehaviour
    {
    }
}
