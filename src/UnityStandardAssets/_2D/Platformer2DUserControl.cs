using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets._2D
{
    /// <summary>
    /// Makes sure GetComponent in Awake finds a PlatformerCharacter2D.
    /// </summary>
    [RequireComponent(typeof (PlatformerCharacter2D))]
    public class Platformer2DUserControl : MonoBehaviour
    {
        private PlatformerCharacter2D m_Character;
        private bool m_Jump;


        private void Awake()
        {
            m_Character = GetComponent<PlatformerCharacter2D>();
        }


        private void Update()
        {
            // A press stays latched until FixedUpdate uses it, so a later frame with no press
            // can't clear it first.
            if (!m_Jump)
            {
                // Read the jump input in Update so button presses aren't missed.
                m_Jump = CrossPlatformInputManager.GetButtonDown("Jump");
            }
        }


        private void FixedUpdate()
        {
            // Read the inputs.
            bool crouch = Input.GetKey(KeyCode.LeftControl);
            float h = CrossPlatformInputManager.GetAxis("Horizontal");
            // Pass all parameters to the character control script.
            m_Character.Move(h, crouch, m_Jump);
            // Cleared after use, so one press gives one jump.
            m_Jump = false;
        }
    }

    public class Restarter : MonoBehaviour // A component to restart the current scene when a 2D collider enters this collider
    {
        void OnTriggerEnter2D(Collider2D other) // Called by Unity when another collider enters the collider attached to this object
        {
            if (other.tag == "Player") // If that collider is tagged Player, the player character
            {
                // Loads the first loaded scene by path, in single mode, which replaces every
                // loaded scene.
                SceneManager.LoadScene(SceneManager.GetSceneAt(0).path); // Reloads the level from the beginning
            }
        }
    }
}
