/*
 * Moves an actor toward a point picked by a mouse raycast and plays a walk or ready animation on a
 * child body. When simpleMode is on, the CharacterController is switched off and the transform is
 * moved directly. Otherwise, the controller's SimpleMove does the movement. LateUpdate picks one
 * of the two paths each frame.
 */
using UnityEngine;

namespace T4MSupport.SceneNavigation
{
    public class T4MDemoActor : MonoBehaviour
    {
        Vector3 m_TargetPosition = Vector3.zero;
        private CharacterController controller;
        public float MoveSpeed = 10000.0f;
        public bool simpleMode = true;
        bool m_TargetPositionSet = false;

        void Start()
        {
            controller = GetComponent<CharacterController>();
            // The search also covers this object itself, and the result may be null, which is why
            // every PlayAction call is guarded.
            m_Body = GetComponentInChildren<T4MDemoBodyParent>();

            if (simpleMode)
            {
                controller.enabled = false;
            }
        }

        protected T4MDemoBodyParent m_Body;

        public bool createMarker;

        public LayerMask touchLayerMask;

        GameObject m_TargetMarker;

        void CreateMarker()
        {
            // The sphere is created only once, and only when createMarker is set; after that it is
            // just repositioned.
            if (!createMarker)
                return;

            if (m_TargetMarker == null)
            {
                m_TargetMarker = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                Material material = m_TargetMarker.GetComponent<Renderer>().material;
                material.shader = Shader.Find("Unlit/Color");
                material.SetColor("_Color", Color.red);

            }
        }


        void LateUpdateSimpleMode()
        {
            // Holding the left button retargets on every frame; the ray reaches 100 units and hits
            // only touchLayerMask layers.
            if (Input.GetMouseButton(0))
            {
                RaycastHit hitInfo;
                if (Physics.Raycast(
                    Camera.main.ScreenPointToRay(Input.mousePosition),
                    out hitInfo, 100, touchLayerMask.value))
                {
                    m_TargetPosition = hitInfo.point;
                    m_TargetPositionSet = true;
                    CreateMarker();
                    if (m_TargetMarker)
                    {
                        m_TargetMarker.transform.position = m_TargetPosition;
                    }
                }
            }
            else if (Input.GetMouseButtonUp(1))
            {
                m_TargetPosition = transform.position;
                CreateMarker();
                if (m_TargetMarker)
                {
                    m_TargetMarker.transform.position = m_TargetPosition;
                }
            }

            if (m_TargetPositionSet)
            {
                float fDist = Vector3.Distance(m_TargetPosition, transform.position);
                if (fDist > 0.01f)
                {

                    // The direction is taken before the move, which may reach the target in one step.
                    Vector3 dir = (m_TargetPosition - transform.position).normalized;
                    // Each step is capped at MoveSpeed * deltaTime; for example, a speed of 5 at
                    // 0.02 s moves at most 0.1 units.
                    transform.position = Vector3.MoveTowards(transform.position,
                        m_TargetPosition, MoveSpeed * Time.deltaTime);

                    dir.y = 0;
                    // Atan2(x, z) gives the yaw with 0 facing +Z, so a direction of (1, 0, 0)
                    // gives 90 degrees.
                    float rotY = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
                    Vector3 rotEuler = new Vector3(0, rotY, 0);

                    transform.rotation = Quaternion.Euler(rotEuler);

                    if (m_Body)
                    {
                        m_Body.PlayAction("walk");
                    }

                }
                else
                {
                    if (m_Body)
                    {
                        m_Body.PlayAction("ready");
                    }

                }

            }
        }


        void LateUpdateController()
        {

            // Here a target is set on the release of the left button, with no layer mask; LookAt
            // can tilt the actor when the hit point is higher or lower.
            if (Input.GetMouseButtonUp(0))
            {

                RaycastHit hitInfo;
                if (Physics.Raycast(
                        Camera.main.ScreenPointToRay(Input.mousePosition),
                        out hitInfo, 100))
                {
                    m_TargetPosition = hitInfo.point;
                    transform.LookAt(hitInfo.point);
                }

            }

            // Vector3.zero stands for "no target", so a hit exactly at the origin is ignored.
            if (m_TargetPosition == Vector3.zero)
                return;

            float fDist = Vector3.Distance(m_TargetPosition, transform.position);
            if (fDist > 0.5f)
            {

                // Clamping to length 1 gives full MoveSpeed beyond one unit and proportionally
                // less inside it, so at 0.8 units the velocity is 0.8 * MoveSpeed; SimpleMove
                // ignores y and applies gravity.
                Vector3 moveDelta = Vector3.ClampMagnitude(m_TargetPosition - transform.position, 1.0f);
                controller.SimpleMove(moveDelta * MoveSpeed);

                if (m_Body)
                {
                    m_Body.PlayAction("walk");
                }
            }
            else
            {
                if (m_Body)
                {
                    m_Body.PlayAction("ready");
                }
            }
        }

        /// <summary>
        /// Check The event in late update
        /// </summary>
        void LateUpdate()
        {

            if (simpleMode)
            {
                LateUpdateSimpleMode();
                return;
            }
            else
            {
                LateUpdateController();
                return;
            }
        }

    }

}
