/*
 * Drives a debug panel for TestCamera. It shows ten camera values as text, and the first seven can
 * be stepped with plus and minus buttons. Four hold-buttons set flags that Update turns into
 * SetRotation calls on every frame. The FuncBtn methods snap the orbit state to the pose of one of
 * three reference cameras, and Start applies cameraA first. Row order is shared by infoDataArray,
 * the child order under infoRoot, and the GetValue and SetValue switches, so all of them must stay
 * aligned.
 */
using VELNOZO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TestUI : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// A step of -1 marks the last three rows as read-only. Start hides their buttons, and SetValue
    /// has no cases for those indexes.
    /// </summary>
    private readonly InfoData[] infoDataArray = new InfoData[]
    {
        new InfoData() {name = "平移速度", step = 0.5f, minValue = 0.5f, maxValue = 10f},
        new InfoData() {name = "旋转速度", step = 0.5f, minValue = 0.5f, maxValue = 10f},
        new InfoData() {name = "缩放速度", step = 0.5f, minValue = 0.5f, maxValue = 10f},
        new InfoData() {name = "最小距离", step = 10f, minValue = 10f, maxValue = 140f},
        new InfoData() {name = "最大距离", step = 10f, minValue = 160f, maxValue = 350f},
        new InfoData() {name = "最小角限制", step = 5f, minValue = 5f, maxValue = 40f},
        new InfoData() {name = "最大角限制", step = 5f, minValue = 50f, maxValue = 85f},
        new InfoData() {name = "当前距离", step = -1, minValue = -1, maxValue = -1},
        new InfoData() {name = "俯视角度", step = -1, minValue = -1, maxValue = -1},
        new InfoData() {name = "旋转角度", step = -1, minValue = -1, maxValue = -1},
    };

    public VELNOZOWidgetBase infoRoot;
    public VELNOZOWidgetBase rotationRoot;
    public TestCamera cameraCtrl;
    /// <summary>
    /// Indexes 0 and 1 mean pitch up and down, and 2 and 3 mean yaw left and right. Each entry is
    /// true only while its button is held.
    /// </summary>
    private readonly bool[] pressArray = new bool[4];
    private CanvasGroup canvasGroup;

    public Camera cameraA;
    public Camera cameraB;
    public Camera cameraC;

    private class InfoData
    {
        public string name;
        public float step;
        public float minValue;
        public float maxValue;
    }

    private void Start()
    {
        canvasGroup = GetComponent<CanvasGroup>();
        var infoTransformArray = infoRoot.ChildTransformArray;
        // Each info row needs at least three children: the label at 0, the increase button at 1
        // and the decrease button at 2.
        for (var index = 0; index < 10; index++)
        {
            var velnozoWidgetBase = infoTransformArray[index].GetComponent<VELNOZOWidgetBase>();
            var infoData = infoDataArray[index];
            velnozoWidgetBase.SetChildText(0, $"{infoData.name}：{GetValue(index)}");
            if (infoData.step > 0)
            {
                // Copying index into i gives each closure its own row index instead of the shared
                // loop variable.
                var i = index;
                velnozoWidgetBase.GetChildTransform(1).GetComponent<Button>().onClick
                    .AddListener(() =>
                    {
                        var value = GetValue(i);
                        // Only the current value is compared with the limit before stepping. For
                        // example, the default pan speed of 0.3 can step up to 0.8, but cannot
                        // step down because 0.3 is not above minValue 0.5.
                        if (value < infoData.maxValue)
                        {
                            SetValue(i, value + infoData.step);
                        }
                    });
                velnozoWidgetBase.GetChildTransform(2).GetComponent<Button>().onClick
                    .AddListener(() =>
                    {
                        var value = GetValue(i);
                        if (value > infoData.minValue)
                        {
                            SetValue(i, value - infoData.step);
                        }
                    });
            }
            else
            {
                velnozoWidgetBase.SetChildActive(1, false);
                velnozoWidgetBase.SetChildActive(2, false);
            }
        }

        var velnozoWidgetBase2 = rotationRoot.GetComponent<VELNOZOWidgetBase>();
        for (var index = 0; index < 4; index++)
        {
            var i = index;
            var velnozoClickHandler = velnozoWidgetBase2.GetChildTransform(index).GetComponent<VELNOZOClickHandler>();
            // Press and release set the flag directly, so a rotation continues for every frame
            // between the down event and the up event.
            velnozoClickHandler.OnDownEvent.AddListener((() => pressArray[i] = true));
            velnozoClickHandler.OnUpEvent.AddListener((() => pressArray[i] = false));
        }

        FuncBtnA();
    }

    public void FuncBtnA()
    {
        SetCameraToDefaultParam(cameraA);
    }

    public void FuncBtnB()
    {
        SetCameraToDefaultParam(cameraB);
    }

    public void FuncBtnC()
    {
        SetCameraToDefaultParam(cameraC);
    }

    /// <summary>
    /// Copies the reference camera's position and rotation into the controller, then derives the
    /// orbit state from that pose. The target is the point on the ground plane at the center of the
    /// view, and yaw and pitch come from the reference camera's Euler angles.
    /// </summary>
    private void SetCameraToDefaultParam(Camera camera)
    {
        cameraCtrl.transform.position = camera.transform.position;
        cameraCtrl.transform.rotation = camera.transform.rotation;
        var distance = CountDistanceToPanel(camera);
        var eulerAngles = camera.transform.eulerAngles;
        cameraCtrl.currentDistance = distance;
        cameraCtrl.currentYaw = eulerAngles.y;
        cameraCtrl.currentPitch = eulerAngles.x;
        // If the center ray misses the plane, distance is 0 and the target equals the camera
        // position.
        cameraCtrl.targetPosition = camera.transform.position + camera.transform.forward * distance;
        
    }

    /// <summary>
    /// Casts a ray through the viewport center against the horizontal plane through the origin. For
    /// a camera 10 units high looking down at 45 degrees, the result is about 14.14.
    /// </summary>
    private float CountDistanceToPanel(Camera camera)
    {
        Plane plane1 = new Plane(Vector3.up, new Vector3(0, 0, 0));
        Ray camRay = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f));

        float distance;
        if (plane1.Raycast(camRay, out distance))
        {
            return distance;
        }

        // Plane.Raycast returns false when the ray is parallel to the plane or points away from
        // it, so 0 is returned in those cases.
        return 0;
    }

    private float GetValue(int index)
    {
        switch (index)
        {
            case 0:
                return cameraCtrl.panSpeed;
            case 1:
                return cameraCtrl.rotateSpeed;
            case 2:
                return cameraCtrl.zoomSpeed;
            case 3:
                return cameraCtrl.minDistance;
            case 4:
                return cameraCtrl.maxDistance;
            case 5:
                return cameraCtrl.minPitch;
            case 6:
                return cameraCtrl.maxPitch;
            case 7:
                return cameraCtrl.currentDistance;
            case 8:
                return cameraCtrl.currentPitch;
            case 9:
                return cameraCtrl.currentYaw;
        }

        // Indexes outside 0–9 read as 0.
        return 0;
    }

    private void SetValue(int index, float value)
    {
        switch (index)
        {
            case 0:
                cameraCtrl.panSpeed = value;
                break;
            case 1:
                cameraCtrl.rotateSpeed = value;
                break;
            case 2:
                cameraCtrl.zoomSpeed = value;
                break;
            case 3:
                cameraCtrl.minDistance = value;
                break;
            case 4:
                cameraCtrl.maxDistance = value;
                break;
            case 5:
                cameraCtrl.minPitch = value;
                break;
            case 6:
                cameraCtrl.maxPitch = value;
                break;
        }
    }

    private void Update()
    {
        // The labels are rebuilt on every frame so they show values that change through gestures,
        // buttons or the preset cameras.
        var infoTransformArray = infoRoot.ChildTransformArray;
        for (var index = 0; index < 10; index++)
        {
            var velnozoWidgetBase = infoTransformArray[index].GetComponent<VELNOZOWidgetBase>();
            var infoData = infoDataArray[index];
            var valueIndex = GetValue(index);
            velnozoWidgetBase.SetChildText(0, $"{infoData.name}：{valueIndex}");
        }

        int x = 0;
        int y = 0;
        // The first button of each pair takes priority: if both up and down are held, y is 1.
        if (pressArray[0])
        {
            y = 1;
        }
        else if (pressArray[1])
        {
            y = -1;
        }

        if (pressArray[2])
        {
            x = -1;
        }
        else if (pressArray[3])
        {
            x = 1;
        }

        if (x != 0 || y != 0)
        {
            // The step is a whole unit per frame, scaled only by rotateSpeed. At speed 0.5 and 60
            // frames per second, holding a button turns the view about 30 degrees per second.
            cameraCtrl.SetRotation(x, y);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Switching alpha between 0 and 1 hides or shows the panel visually on each click.
        canvasGroup.alpha = canvasGroup.alpha > 0 ? 0 : 1;
    }
}
