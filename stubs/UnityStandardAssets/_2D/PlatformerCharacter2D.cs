// Stand-in for the standard assets' 2D character (not the package itself): moves its object
// directly, with no physics.
using UnityEngine;

namespace UnityStandardAssets._2D {

	public class PlatformerCharacter2D : MonoBehaviour {
		public float m_MaxSpeed = 10f;
		// Share of the top speed while crouching.
		public float m_CrouchSpeed = .36f;
		public float m_JumpHeight = 1f;

		// Right for a positive move, left for a negative one; a jump lifts the character.
		public void Move (float move, bool crouch, bool jump) {
			if (crouch)
				move *= m_CrouchSpeed;
			Vector3 p = transform.position;
			p.x += move * m_MaxSpeed * Time.deltaTime;
			if (jump)
				p.y += m_JumpHeight;
			transform.position = p;
		}
	}
}
