// Stand-in for the engine's joints: they hold their settings; no physics steps them.
namespace UnityEngine
{
	public class HingeJoint : Component
	{
	}

	public struct JointSuspension2D
	{
		public float angle;
	}

	public class WheelJoint2D : Behaviour
	{
		public JointSuspension2D suspension { get; set; }
	}
}
