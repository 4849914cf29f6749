// Stand-in for the AI Behavior asset's state machine (AIBehavior.AIBehaviors): no AI runs; it holds its health and
// keeps the name of the state it was changed to.
using UnityEngine;

namespace AIBehavior {
	public class AIBehaviors : MonoBehaviour {
		public float health = 100;
		public string activeState;

		public void ChangeActiveStateByName (string stateName) { activeState = stateName; }
	}
}
