using UnityEngine;

namespace TalroDor
{
    public class OpenMoreGames : MonoBehaviour
    {
        /// <summary>
        /// Opens the fixed link outside the app; game state is unchanged.
        /// </summary>
        public void OnClicked()
        {
            // Open 'More Games' url in asset store publisher page 
            Application.OpenURL("http://moregames.example/publisher");
        }
    }
}
