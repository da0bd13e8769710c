/*
 * Moves and turns the owner object to follow a target object, multiplying each axis of the
 * target's world position and Euler angles by its own factor. OnEnter applies this once and
 * finishes unless everyFrame is set, in which case OnUpdate applies it again each frame.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory(ActionCategory.Transform)]
    [Tooltip("Constrain position and rotation to any other object, 0 for no constrain, 1 for full constrain")]
    public class Constrain : FsmStateAction
    {
		[RequiredField]
        public FsmOwnerDefault gameObject;
		[UIHint(UIHint.Variable)]
		[RequiredField]
        public FsmGameObject target;
		public FsmBool doRotation;
		public FsmVector3 rotationConstrain;
		public FsmBool doPosition;
		public FsmVector3 positionConstrain;	
		public FsmVector3 offsetPosition;	
        public bool everyFrame;
		
		
        public override void Reset()
        {
			gameObject = null;
			target = null;
			
			doRotation = null;
			doPosition = null;
			rotationConstrain = null;
			positionConstrain = null;
			offsetPosition = null;
        	everyFrame = false;
  }

        public override void OnEnter()
        {
            DoConstrain();
			
            if (!everyFrame)
            {
                Finish();
            }
        }

        public override void OnUpdate()
        {
            DoConstrain();
        }

        void DoConstrain()
        {
            // If the owner, the target or its transform is missing, the step does nothing and
            // leaves the owner unchanged.
            var go = Fsm.GetOwnerDefaultTarget(gameObject);
            if (go == null)
            {
                return;
            }

            if (target.Value == null)
            {
                return;
            }

            var targetTransform = target.Value.transform;
            if (targetTransform == null)
            {
    			return;
    		}		
			
			// The offset is in the target's local space, so an offset of (0,1,0) on an unrotated,
			// unscaled target at (5,0,0) gives (5,1,0).
			Vector3 newPosition = targetTransform.TransformPoint(offsetPosition.Value);

			if (doPosition.Value)
            {
                // Each factor multiplies a world coordinate, so a factor of 0.5 turns x=4 into 2
                // and a factor of 0 sets that axis to 0.
                newPosition = new Vector3(newPosition.x * positionConstrain.Value.x, newPosition.y * positionConstrain.Value.y, newPosition.z * positionConstrain.Value.z);
				go.transform.position = newPosition;
			}
			
		
		// Unity reports each Euler angle between 0 and 360, so a target yaw of 90 with factor 0.5
		// gives the owner a yaw of 45.
		if (doRotation.Value)
			go.transform.eulerAngles = new Vector3(targetTransform.eulerAngles.x * rotationConstrain.Value.x, targetTransform.eulerAngles.y * rotationConstrain.Value.y, targetTransform.eulerAngles.z * rotationConstrain.Value.z);
		
        }
    }
}
