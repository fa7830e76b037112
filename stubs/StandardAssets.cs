// Stand-in for Unity's Standard Assets: the third-person character and the camera rig's wall-clip
// guard, with only the settings that the scripts change. They move nothing.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
	public class ThirdPersonCharacter : MonoBehaviour
	{
		public float m_MoveSpeedMultiplier = 1f;
	}
}

namespace UnityStandardAssets.Cameras
{
	public class ProtectCameraFromWallClip : MonoBehaviour
	{
		public float closestDistance = 0.5f;
	}
}
