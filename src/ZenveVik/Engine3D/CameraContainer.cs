/*
 * Drives a camera rig made of three parts: this component's transform moves over the ground, a
 * pivot child rotates, and the main camera slides along the pivot's local z axis, where a more
 * negative z is farther away. LateUpdate runs the per-frame path in order: it places the listener
 * target, adjusts depth of field, moves toward a followed point, eases the zoom toward targetZoom,
 * clamps to floor bounds and camera walls, tracks ground height under the view centre and fades
 * environment objects that block each registered main object. The public calls (ZoomTo, CenterTo,
 * the Rotate methods, Follow) only set targets or start DOTween tweens, which this loop or DOTween
 * then plays out. SetState switches between the modes, saving zoom limits and field of view on
 * entering reinforcement and restoring them on leaving it. CenterToViewPointsStart widens the zoom
 * limits and relies on CenterToViewPointsEnd to put them back.
 */
using ZenveVik.Interfaces;
using ZenveVik.Utils;
using ZenveVik.Utils.Objects;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using Random = UnityEngine.Random;

namespace ZenveVik.Engine3D
{
    public class CameraContainer : MonoBehaviour
    {
        /// <summary>
        /// RESTRICTED is the enum default, so mod starts there. Every mode but FREE clamps the rig
        /// to floorBounds and the zoom to zoomMin..zoomMax. REINFORCEMENT also swaps in its own
        /// zoom range, pitch and field of view.
        /// </summary>
        public enum MOD
        {
            RESTRICTED,
            FREE,
            REINFORCEMENT
        }

        /// <summary>
        /// Bit values combined into mainCamera.cullingMask: ZoomTo clears both bits when entering
        /// the cinematic zoom and sets them again when leaving it.
        /// </summary>
        private const int round = 4;
        private const int gizmos = 512;

        /// <summary>
        /// Optional; when assigned, LateUpdate repositions it each frame from the main camera's
        /// pose.
        /// </summary>
        [SerializeField] GameObject fmodListenerTarget;
        private MOD mod;

        public static event Action<Vector3> OnWorldPointFloorChanged;

        public Camera mainCamera;
        public Camera lineCamera;

        /// <summary>
        /// Copied from the depth-of-field settings in Awake; nothing else here writes it.
        /// </summary>
        public float focalLength;

        [SerializeField] PostProcessVolume globalPostProcessVolume;
        /// <summary>
        /// Supplies the ground area the rig's x and z are clamped to outside FREE mode; null
        /// disables that clamp.
        /// </summary>
        IBoundable floorBounds;

        [SerializeField] Transform pivot;

        /// <summary>
        /// Zoom values are the main camera's local z, so they are negative. zoomMin is the farther,
        /// more negative limit and zoomMax the nearer one, as Mathf.Clamp(value, zoomMin, zoomMax)
        /// needs min below max.
        /// </summary>
        [SerializeField] float zoomMin; //restricted
        [SerializeField] float zoomMax; //restricted
        /// <summary>
        /// A zoom nearer than zoomMax that ZoomTo snaps to when zoomCinematicToggler is on;
        /// reaching it tilts the camera, changes the field of view and enables depth of field.
        /// </summary>
        [SerializeField] float zoomCinematic;
        [SerializeField] bool zoomCinematicToggler;

        /// <summary>
        /// Field of view captured in Awake and tweened back to when the cinematic zoom ends.
        /// </summary>
        float defaultFoV;                //free
        [SerializeField] float zoomMaxFoV;
        [SerializeField] float xRotationZoom;

        /// <summary>
        /// Pivot pitch captured in Awake; restored when leaving reinforcement and by
        /// CenterToViewPointsEnd.
        /// </summary>
        float baseXRotation;

        /// <summary>
        /// The zoom the camera is easing toward; UpdateZoom spends targetZoomDuration as a
        /// countdown in seconds while moving toward it.
        /// </summary>
        float targetZoom;
        float targetZoomDuration;

        /// <summary>
        /// These and twnPositionCamera start as empty sequences in Awake, so Kill can be called on
        /// them before any real tween is assigned.
        /// </summary>
        Tween twnRotateCameraEulerAngle;
        Tween twnRotateByCameraEulerAngle;

        /// <summary>
        /// Objects the camera must keep visible: environment in the way is faded out. Destroyed
        /// entries are removed lazily in LateUpdate.
        /// </summary>
        List<Transform> mainObjects = new List<Transform>();
        /// <summary>
        /// Invoked every LateUpdate while set. Follow sets it; StopFollow clears it, and so
        /// CenterTo, CenterToViewPointsStart, Translate and OnDestroy clear it too.
        /// </summary>
        Func<Vector3> followTarget;
        float followTargetTolerance;

        Tween twnPositionCamera;
        /// <summary>
        /// Fixed-size buffers for non-allocating physics queries, so at most 10 hits per query are
        /// seen.
        /// </summary>
        RaycastHit[] hitInfosGround;
        RaycastHit rayInfoCameraWall;

        /// <summary>
        /// Set by ApplyCameraBounds when a CameraWall collider lies between the rig and the camera;
        /// UpdateZoom and ZoomBy then refuse to zoom farther out.
        /// </summary>
        bool hitCameraWall;

        RaycastHit[] hitInfosFadeObjects;

        /// <summary>
        /// The hide set holds containers faded this frame. The show set starts each frame as last
        /// frame's hide set and ends up holding the containers that no longer block.
        /// </summary>
        HashSet<FadeObjectContainer> hideFadeObjectsContainers = new HashSet<FadeObjectContainer>();
        HashSet<FadeObjectContainer> showFadeObjectContainers = new HashSet<FadeObjectContainer>();

        [SerializeField] CameraShake shake;

        public bool cinematicModActive;

        /// <summary>
        /// Kept across frames so SmoothDamp in LateUpdate can ease the rig's height over several
        /// frames.
        /// </summary>
        Vector3 velocityFloor = Vector3.zero;

        /// <summary>
        /// Saved when reinforcement mode starts; only the zoom limits and the field of view are
        /// read back when it ends.
        /// </summary>
        float oldZoomMinReinforcement;
        float oldZoomMaxReinforcement;
        float oldFovReinforcement;
        float oldRotationXReinforcement;
        float oldZoomReinforcement;

        /// <summary>
        /// Inspector zoom limits captured in Awake, so CenterToViewPointsEnd can undo the wider
        /// range set by CenterToViewPointsStart.
        /// </summary>
        float baseZoomMin;
        float baseZoomMax;

        private void Awake()
        {
            //Inicializar valores
            hitInfosGround = new RaycastHit[10];
            hitInfosFadeObjects = new RaycastHit[10];

            // The starting local z becomes the zoom target, so UpdateZoom does nothing until a
            // zoom is requested.
            targetZoom = mainCamera.transform.localPosition.z;
            targetZoomDuration = 0;

            twnPositionCamera = DOTween.Sequence();
            twnRotateCameraEulerAngle = DOTween.Sequence();
            twnRotateByCameraEulerAngle = DOTween.Sequence();

            baseXRotation = pivot.transform.localEulerAngles.x;

            baseZoomMin = zoomMin;
            baseZoomMax = zoomMax;

            if (globalPostProcessVolume != null &&
                globalPostProcessVolume.profile.TryGetSettings(out DepthOfField _dof))
            {
                // Depth of field starts on only if the camera begins exactly at the cinematic
                // zoom.
                _dof.active = targetZoom.Equals(zoomCinematic);
                focalLength = _dof.focalLength;
            }

            var _pivotEuler = pivot.localEulerAngles;
            _pivotEuler.x = baseXRotation;
            pivot.localEulerAngles = _pivotEuler;

            // InverseLerp from zoomMax to zoomMin gives 0 at the nearest and 1 at the farthest
            // zoom, clamped to 0..1 outside that range.
            float _percentZoom = Mathf.InverseLerp(zoomMax, zoomMin, GetCurrentZoom());
            Shader.SetGlobalFloat("CAMERA_ZOOM", _percentZoom);
            // Atenção: Isso aqui é perigo mortal!
            // Com o Stecil habilitado, as cargas n dão sobra, colocar false caso usar.
            mainCamera.clearStencilAfterLightingPass = false;
            defaultFoV = mainCamera.fieldOfView;
            Shader.SetGlobalFloat("ToggleFaded", 1);
        }

        private void Start()
        {
            UpdateRotation();
        }

        void OnDestroy()
        {
            // Drops the delegate so the rig keeps no reference to the followed object after it is
            // destroyed.
            followTarget = null;
        }

        /// <summary>
        /// Duplicates are allowed; each copy adds its own sphere cast in LateUpdate.
        /// </summary>
        public void AddMainObject(Transform mainObject)
        {
            mainObjects.Add(mainObject);
        }

        public void ClearMainObjects()
        {
            mainObjects.Clear();
        }

        public void SetBounds(IBoundable floorBounds)
        {
            this.floorBounds = floorBounds;
        }

        public void SetZoomCinematic(float value)
        {
            zoomCinematic = value;
        }

        public float GetZoomCinematic()
        {
            return zoomCinematic;
        }

        private void LateUpdate()
        {
            // In cinematic zoom the target sits on the camera. Otherwise it moves forward along
            // the view by 0.7 times the negative local z: local z -20 gives _distance -6 and an
            // offset of -6 - (-20) = 14 units.
            if (fmodListenerTarget != null)
            {
                if (cinematicModActive)
                {
                    fmodListenerTarget.transform.position = mainCamera.transform.position;
                }
                else
                {
                    var _position = mainCamera.transform.position;
                    var _forward = mainCamera.transform.forward;
                    var _distance = mainCamera.transform.localPosition.z * 0.3f;
                    var _listenerPosition = _position + _forward * (_distance - mainCamera.transform.localPosition.z);
                    fmodListenerTarget.transform.position = _listenerPosition;
                }
            }

            // Only when zoomCinematicToggler is on: depth of field follows whether the target zoom
            // is the cinematic value, and while it is active the scroll wheel changes aperture by
            // 4 per axis unit, kept within 0 to 30.
            if (globalPostProcessVolume != null && zoomCinematicToggler &&
                globalPostProcessVolume.profile.TryGetSettings(out DepthOfField _dof))
            {
                _dof.active = targetZoom.Equals(zoomCinematic);
                if (_dof.active)
                {
                    var _zoomSensitive = Input.GetAxis("Mouse ScrollWheel");
                    _dof.aperture.value = Mathf.Clamp(_dof.aperture.value + _zoomSensitive * 4, 0f, 30f);
                }
            }

            if (followTarget != null)
            {
                // Exceptions from the follow delegate are swallowed, so a failing target does not
                // stop the zoom, bounds and fading later in this method.
                try
                {
                    Vector3 _velocity = Vector3.zero;

                    float _distance = Vector3.Distance(transform.position, followTarget());

                    // Only the distance beyond the tolerance is covered. With distance 10 and
                    // tolerance 4 it aims 6 units toward the target, leaving the rig 4 away;
                    // inside the tolerance the rig stays put.
                    if (_distance > followTargetTolerance)
                    {
                        float _distaceBetweenToGo = _distance - followTargetTolerance;

                        var _lkat = followTarget();

                        var _dir = _lkat - transform.position;

                        var _targetDir = _dir.normalized;

                        Vector3 dirToGo = transform.position + _targetDir * _distaceBetweenToGo;

                        transform.position = Vector3.SmoothDamp(transform.position, dirToGo, ref _velocity, 0.1f);
                    }
                }
                catch (Exception) { }
            }

            // The zoom step runs before bounds, so ApplyCameraBounds can pull the camera in front
            // of a wall after this frame's step.
            UpdateZoom();
            ApplyBounds();

            // A ray through the view centre finds the ground under the view; its nearest ground
            // hit drives the rig's height.
            Ray ray = new Ray(mainCamera.transform.position, mainCamera.transform.forward);
            var point = GetWorldPointGround(ray, out var hitFloor);

            if (hitFloor)
            {
                if (point.y < 0) point.y = 0; // Solução pra quando o raycast do click n atinge o ground, pega o mais baixo que está no layer GroundRaycast
                // Listeners get the point only when ground was actually hit, never the y = 0
                // fallback.
                OnWorldPointFloorChanged?.Invoke(point);
                // Only y changes; x and z stay, and velocityFloor carries the SmoothDamp state
                // between frames.
                Vector3 _targetPos = new Vector3(transform.position.x, point.y, transform.position.z);
                transform.position = Vector3.SmoothDamp(transform.position, _targetPos, ref velocityFloor, 0.3f);
            }

            // Starts from everything hidden last frame. Containers still blocking are removed
            // below, so what remains gets shown again.
            showFadeObjectContainers = new HashSet<FadeObjectContainer>(hideFadeObjectsContainers);
            hideFadeObjectsContainers.Clear();

            // Iterates backward so RemoveAt on a destroyed entry does not skip the next one.
            for (int i = mainObjects.Count - 1; i >= 0; i--)
            {
                Transform _mainObject = mainObjects[i];
                if (_mainObject == null)
                {
                    mainObjects.RemoveAt(i);
                    continue;
                }

                var _ray = new Ray(mainCamera.transform.position, _mainObject.position - mainCamera.transform.position);
                float _distance = Vector3.Distance(mainCamera.transform.position, _mainObject.position);
                Debug.DrawRay(_ray.origin, _ray.direction * _distance, Color.green);

                // A sphere of radius 0.53 swept from the camera to the object on the Fade layer
                // catches objects near the line of sight, not only ones exactly on it.
                int _hitsCount = Physics.SphereCastNonAlloc(_ray, 0.53f, hitInfosFadeObjects, _distance, Engine3DLayer.GetLayerMask(EngineConfig.ENVIRONMENT.Fade));
                if (_hitsCount == 0) continue;

                for (int j = 0; j < _hitsCount; j++)
                {
                    // Hits with no FadeObjectContainer in their parents are ignored.
                    var _fadeObject = hitInfosFadeObjects[j].transform.GetComponentInParent<FadeObjectContainer>();

                    if (_fadeObject == null) continue;

                    // Attached objects share the container's fate: they are kept out of the show
                    // set and join the hide set with it.
                    showFadeObjectContainers.Remove(_fadeObject);

                    foreach (var _attachedObjects in _fadeObject.GetAttachedObjects())
                    {
                        showFadeObjectContainers.Remove(_attachedObjects);
                    }

                    if (hideFadeObjectsContainers.Contains(_fadeObject)) continue;

                    hideFadeObjectsContainers.Add(_fadeObject);
                    hideFadeObjectsContainers.UnionWith(_fadeObject.GetAttachedObjects());
                }
            }

            foreach (var _fadeObject in showFadeObjectContainers)
            {
                _fadeObject.Show(0.5f);
            }

            // Hide is called again every frame for each container that still blocks a main object.
            foreach (var _fadeObject in hideFadeObjectsContainers)
            {
                _fadeObject.Hide(0.5f);
            }
        }

        /// <summary>
        /// Moves the camera a slice of the remaining distance each frame. With targetZoomDuration
        /// 0.5, delta -5 and a 0.02 s frame, the step is -0.2 and the countdown drops to 0.48; the
        /// next frame recomputes the delta. Once the countdown reaches zero, the remaining delta is
        /// applied in one step.
        /// </summary>
        private void UpdateZoom()
        {
            //Obt informações de rotação e zoom da camera principal
            if (targetZoom.Equals(GetCurrentZoom())) return;

            float _deltaZoom = targetZoom - GetCurrentZoom();

            //Validações de zoom
            if (_deltaZoom < 0 && hitCameraWall) return;
            // Without a wall, a zero duration becomes 0.1 s. With a wall hit, only zooming toward
            // the pivot gets here, and a zero duration applies it at once.
            if (targetZoomDuration <= 0 && hitCameraWall == false) targetZoomDuration = 0.1f;

            float _value = _deltaZoom;

            //Aplica valores de rotação e zoom da câmera principal
            if (targetZoomDuration > 0)
            {
                _value = _deltaZoom * Time.deltaTime / targetZoomDuration;
                targetZoomDuration -= Time.deltaTime;
                if (targetZoomDuration <= 0) _value = _deltaZoom;
            }

            SetCurrentZoom(_value);
            // UpdateRotation publishes the new zoom fraction to shaders.
            UpdateRotation();
        }

        /// <summary>
        /// Publishes the same fraction Awake computes: with zoomMax -15 and zoomMin -25, a local z
        /// of -20 gives CAMERA_ZOOM 0.5.
        /// </summary>
        private void UpdateRotation()
        {
            var _eulerPivot = pivot.transform.localEulerAngles;
            float percentZoom = Mathf.InverseLerp(zoomMax, zoomMin, GetCurrentZoom());
            _eulerPivot.x = Mathf.Lerp(baseXRotation, xRotationZoom, percentZoom);

            Shader.SetGlobalFloat("CAMERA_ZOOM", percentZoom);
        }

        /// <summary>
        /// Leaving reinforcement is deferred. StopReinforcementState tweens back and changes mod
        /// only when the field-of-view tween completes, so requests in between still see
        /// REINFORCEMENT.
        /// </summary>
        public void SetState(MOD mod)
        {
            if (this.mod == mod) return;
            if (this.mod == MOD.REINFORCEMENT)
            {
                StopReinforcementState(mod);
                return;
            }

            this.mod = mod;
            SetState();
        }

        /// <summary>
        /// Applies the current mod. Any non-FREE mode tweens the rig into floor bounds over 0.2 s
        /// if it lies outside them.
        /// </summary>
        private void SetState()
        {
            if (mod != MOD.FREE)
            {
                Vector3 _pos = ApplyFloorBounds();
                if (transform.position != _pos)
                {
                    twnPositionCamera.Kill();
                    twnPositionCamera = transform.DOMove(_pos, 0.2f).SetEase(Ease.OutSine);
                }
            }

            if (mod == MOD.REINFORCEMENT)
            {
                // Saves the current limits and field of view. It then narrows zoom to -25..-15,
                // zooms to the far end, pitches the pivot to 90 degrees and sets field of view 50,
                // each over 0.5 s.
                oldZoomMinReinforcement = zoomMin;
                oldZoomMaxReinforcement = zoomMax;
                oldFovReinforcement = mainCamera.fieldOfView;
                oldRotationXReinforcement = baseXRotation;
                oldZoomReinforcement = GetCurrentZoom();
                zoomMax = -15;
                zoomMin = -25;

                // mod is already REINFORCEMENT here, so ZoomTo leaves the field of view to the
                // tween below. zoomCinematicToggler is still on, but -25 is not nearer than
                // zoomMax, so no cinematic zoom starts.
                ZoomTo(zoomMin, 0.5f);
                RotateXTo(90, 0.5f);

                mainCamera.DOKill();
                mainCamera.DOFieldOfView(50, 0.5f);
                // Keeps ZoomTo from entering the cinematic zoom while in this mode.
                zoomCinematicToggler = false;
            }
        }

        private void StopReinforcementState(MOD newMod)
        {
            if (mod != MOD.REINFORCEMENT || newMod == MOD.REINFORCEMENT) return;

            zoomMin = oldZoomMinReinforcement;
            zoomMax = oldZoomMaxReinforcement;
            // ZoomTo runs while mod is still REINFORCEMENT and zoomCinematicToggler is still off,
            // so it clamps to the restored limits and does not tween the field of view itself.
            ZoomTo(GetAvgZoom(), 0.5f);
            RotateXTo(baseXRotation, 0.5f);

            mainCamera.DOKill();
            // The new mode and its SetState take effect only after the 0.5 s tween back to the
            // saved field of view. A DOKill on the camera before then drops this callback.
            mainCamera.DOFieldOfView(oldFovReinforcement, 0.5f).OnComplete(() =>
            {
                mod = newMod;
                SetState();
            });
            zoomCinematicToggler = true;
        }

        /// <summary>
        /// Returns the seconds the move should take; speed is in units per second because the tween
        /// is speed based. With distance 10, tolerance 4 and speed 5, it stops 6 units along the
        /// way and returns 6 / 5 = 1.2.
        /// </summary>
        public float CenterTo(Vector3 position, float speed, float tolerance, bool forceCenter = false)
        {
            StopFollow();

            if (mod != MOD.FREE)
            {
                position = ApplyFloorBounds(position);
            }

            // A non-positive speed teleports to the exact position, ignoring tolerance, and
            // returns 0.
            if (speed <= 0)
            {
                transform.position = position;
                return 0;
            }

            twnPositionCamera.Kill();
            float _distance = Vector3.Distance(transform.position, position);

            if (_distance > tolerance)
            {
                Vector3 _posGoal = position;
                if (forceCenter == false)
                {
                    float _distaceBetweenToGo = _distance - tolerance;

                    var _dir = position - transform.position;

                    var _targetDir = _dir.normalized;

                    _posGoal = transform.position + _targetDir * _distaceBetweenToGo;
                }

                twnPositionCamera = transform.DOMove(_posGoal, speed).SetEase(Ease.OutSine).SetSpeedBased().Play();
                return Vector3.Distance(transform.position, _posGoal) / speed;
            }

            // Within tolerance the rig moves only when forceCenter is set; otherwise it stays and
            // 0 is returned.
            if (forceCenter)
            {
                twnPositionCamera = transform.DOMove(position, speed).SetEase(Ease.OutSine).SetSpeedBased().Play();
                return _distance / speed;
            }

            return 0;
        }

        /// <summary>
        /// Frames a set of points. It computes how far back along the view the camera must sit for
        /// their padded extent to fit the screen, and turns that into a zoom target. It widens the
        /// zoom limits to -120..-15 so that target is not clamped, then starts the move and the
        /// zoom together.
        /// </summary>
        public float CenterToViewPointsStart(IEnumerable<Vector3> positions, float speed)
        {
            StopFollow();

            float _s = Screen.width / (float) Screen.height;
            float _t = Mathf.Tan(Mathf.Deg2Rad * mainCamera.fieldOfView / 2);
            var _centroid = positions.FindCentroid();
            Bounds _bounds = new Bounds();
            foreach (var _pos in positions) _bounds.Encapsulate(_pos);

            float _padding = 3;
            var _a = _bounds.min;
            _a.x -= _padding;
            _a.z -= _padding;
            var _b = _bounds.max;
            _b.x += _padding;
            _b.z += _padding;
            _bounds.SetMinMax(_a, _b);

            float length = Vector3.Distance(_bounds.min, _bounds.max) + 5;
            // Half the padded diagonal divided by the aspect and by tan of half the vertical field
            // of view gives the fitting distance. Length 20, aspect 16/9 and field of view 60 give
            // 10 / 1.778 / 0.577 ≈ 9.75.
            float offset = length / 2 / _s / _t;
            var _dir = mainCamera.transform.forward * -1;
            var _goTo = _centroid + _dir * offset;
            var _localGoTo = pivot.transform.InverseTransformPoint(_goTo);

            // The pivot-local z of that point, minus the padding, becomes the zoom target, kept
            // between -70 and -20.
            float _zoomTargetMax = Mathf.Clamp(_localGoTo.z - _padding, -70, -20);
            zoomMin = -120;
            zoomMax = -15;
            oldRotationXReinforcement = pivot.transform.eulerAngles.x;

            // Tolerance 0 moves the rig all the way to the centroid. The returned duration covers
            // only that move, while the zoom takes 1 s.
            float _duration = CenterTo(_centroid, speed, 0);
            ZoomTo(_zoomTargetMax, 1f);

            return _duration;
        }

        /// <summary>
        /// Restores the inspector limits. If the current target lies strictly inside them, only the
        /// pitch is reset. Otherwise it zooms to their midpoint, so -25..-15 gives -20, with
        /// ZoomTo's default duration, which UpdateZoom turns into 0.1 s when no wall is hit.
        /// </summary>
        public void CenterToViewPointsEnd()
        {
            zoomMin = baseZoomMin;
            zoomMax = baseZoomMax;

            if (targetZoom < zoomMax && targetZoom > zoomMin)
                RotateXTo(baseXRotation, 0.5f);
            else ZoomTo(GetAvgZoom());
        }

        /// <summary>
        /// Works relative to targetZoom rather than the camera, so repeated calls add up before the
        /// zoom catches up; positive values move nearer. With a wall hit, zooming in starts from
        /// the camera's wall-limited position and zooming out is ignored.
        /// </summary>
        public void ZoomBy(float zoomValue, float duration = 0)
        {
            float _zoomTarget = targetZoom;
            if (zoomValue > 0 && hitCameraWall) _zoomTarget = GetCurrentZoom();
            if (zoomValue < 0 && hitCameraWall) return;
            ZoomTo(_zoomTarget + zoomValue, duration);
        }

        /// <summary>
        /// In FREE mode the value is stored unclamped and no cinematic handling runs.
        /// </summary>
        public void ZoomTo(float zoomValue, float duration = 0)
        {
            if (mod == MOD.FREE)
            {
                targetZoomDuration = duration;
                targetZoom = zoomValue;
                return;
            }

            float lastTargetZoom = targetZoom;
            float cinematicTweenTime = 0.5f;

            // A request nearer than zoomMax toggles the cinematic zoom over 0.5 s. With zoomMax
            // -15 and zoomCinematic -8, a request of -12 goes to -8, and the same request while
            // already at -8 clamps back to -15. Any request at or nearer than -8 stays at -8.
            if (zoomCinematicToggler && zoomValue > zoomMax)
            {
                targetZoomDuration = cinematicTweenTime;
                if (zoomValue >= zoomCinematic)
                    targetZoom = zoomCinematic;
                else if (lastTargetZoom.Equals(zoomCinematic))
                    targetZoom = Mathf.Clamp(zoomValue, zoomMin, zoomMax);
                else
                    targetZoom = zoomCinematic;
            }
            else
            {
                targetZoomDuration = duration;
                targetZoom = Mathf.Clamp(zoomValue, zoomMin, zoomMax);
            }

            // Entering cinematic tilts the camera -30 degrees about its local x, lowers it 2.5
            // units, tweens the field of view to zoomMaxFoV and clears the two culling bits. Any
            // other outcome undoes these over the same targetZoomDuration, which may be 0.
            if (zoomCinematicToggler && targetZoom.Equals(zoomCinematic))
            {
                mainCamera.transform.DOKill();
                mainCamera.transform.DOLocalRotate(new Vector3(-30, 0, 0), targetZoomDuration).SetEase(Ease.InOutSine);
                mainCamera.transform.DOLocalMoveY(-2.5f, targetZoomDuration).SetEase(Ease.InOutSine);

                mainCamera.DOKill();
                mainCamera.DOFieldOfView(zoomMaxFoV, targetZoomDuration).SetEase(Ease.InOutSine);

                int mask = mainCamera.cullingMask;
                mask &= ~round; //Desativa camera de objeto arredondado
                mask &= ~gizmos; //Desativa Camera que lida com os sprites feitos pelo designer afim de bloquear Z 0.
                mainCamera.cullingMask = mask;
                cinematicModActive = true;
            }
            else
            {
                mainCamera.transform.DOKill();
                mainCamera.transform.DOLocalRotate(Vector3.zero, targetZoomDuration).SetEase(Ease.InOutSine);
                mainCamera.transform.DOLocalMoveY(0, targetZoomDuration).SetEase(Ease.InOutSine);

                // In reinforcement the field of view is left to SetState and
                // StopReinforcementState.
                if (mod != MOD.REINFORCEMENT)
                {
                    mainCamera.DOKill();
                    mainCamera.DOFieldOfView(defaultFoV, targetZoomDuration).SetEase(Ease.InOutSine);
                }
                
                int mask = mainCamera.cullingMask;
                mask |= round; //Ativa camera de objeto arredondado
                mask |= gizmos; //Ativa Camera que lida com os sprites feitos pelo designer afim de bloquear Z 0.
                mainCamera.cullingMask = mask;
                cinematicModActive = false;
            }
        }

        /// <summary>
        /// Kills any position tween so a later move or pan starts without one running.
        /// </summary>
        public void StopFollow()
        {
            if (twnPositionCamera != null) twnPositionCamera.Kill();
            followTarget = null;
            followTargetTolerance = 0;
        }

        /// <summary>
        /// Kills the position tween so it does not fight the per-frame follow in LateUpdate.
        /// </summary>
        public void Follow(Func<Vector3> target, float tolerance)
        {
            if (twnPositionCamera != null) twnPositionCamera.Kill();
            followTarget = target;
            followTargetTolerance = tolerance;
        }

        /// <summary>
        /// Applies the rotation in the pivot's local frame, since it multiplies on the right of the
        /// current world rotation.
        /// </summary>
        public Tween RotateBy(Quaternion rotation, float duration)
        {
            return RotateTo(pivot.transform.rotation * rotation, duration);
        }

        /// <summary>
        /// Returns null when duration is not positive and the rotation is applied at once, so
        /// callers chaining on the result must check for null. Stops both rotation tweens first.
        /// </summary>
        public Tween RotateTo(Quaternion rotation, float duration)
        {
            if (duration <= 0)
            {
                pivot.transform.rotation = rotation;
                return null;
            }

            twnRotateCameraEulerAngle.Kill();
            twnRotateByCameraEulerAngle.Kill();
            twnRotateCameraEulerAngle = pivot.transform.DORotate(rotation.eulerAngles, duration).SetEase(Ease.OutSine);
            return twnRotateCameraEulerAngle;
        }

        /// <summary>
        /// Speed is degrees per second for the speed-based tween. The blendable tween adds on top
        /// of the current rotation, and only the absolute rotation tween is killed first.
        /// </summary>
        public Tween RotateYBy(float angle, float speed = 0)
        {
            Vector3 _toRotate = Vector3.zero;
            _toRotate.y = angle;

            if (speed <= 0)
            {
                _toRotate = pivot.transform.eulerAngles;
                _toRotate.y += angle;
                pivot.transform.eulerAngles = _toRotate;
                return null;
            }

            twnRotateCameraEulerAngle.Kill();
            twnRotateByCameraEulerAngle = pivot.transform.DOBlendableRotateBy(_toRotate, speed).SetEase(Ease.Linear).SetSpeedBased();
            return twnRotateByCameraEulerAngle;
        }

        public Tween RotateYTo(float angle, float duration = 0)
        {
            Vector3 _toRotate = pivot.transform.eulerAngles;
            _toRotate.y = angle;

            if (duration <= 0)
            {
                pivot.transform.eulerAngles = _toRotate;
                return null;
            }

            twnRotateCameraEulerAngle.Kill();
            twnRotateByCameraEulerAngle.Kill();
            twnRotateCameraEulerAngle = pivot.transform.DORotate(_toRotate, duration).SetEase(Ease.Linear);
            return twnRotateCameraEulerAngle;
        }


        /// <summary>
        /// Sets world pitch while keeping the other world angles. It kills only the absolute
        /// rotation tween, so a running relative yaw tween continues.
        /// </summary>
        public Tween RotateXTo(float angle, float duration = 0)
        {
            Vector3 _toRotate = pivot.transform.eulerAngles;
            _toRotate.x = angle;

            if (duration <= 0)
            {
                pivot.transform.eulerAngles = _toRotate;
                return null;
            }

            twnRotateCameraEulerAngle.Kill();
            twnRotateCameraEulerAngle = pivot.transform.DORotate(_toRotate, duration).SetEase(Ease.InSine);
            return twnRotateCameraEulerAngle;
        }

        /// <summary>
        /// Stops following first, so a manual pan overrides the follow target, then clamps to
        /// bounds and walls at once.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            StopFollow();

            transform.position += translation;

            ApplyBounds();
        }

        /// <summary>
        /// Does nothing when no CameraShake is assigned.
        /// </summary>
        public void Shake(float trauma = 0)
        {
            if (shake == null) return;
            shake.Shake(trauma);
        }

        public void ShakeBlock(float trauma = 0)
        {
            if (shake == null) return;
            shake.ShakeBlock(trauma);
        }

        //DEPRECATED
        private Vector3 GetWorldPointGround(Vector3 position, bool checkGround = true)
        {
            // Casts along the camera's forward from an arbitrary point; whether ground was hit is
            // discarded.
            Ray ray = new Ray(position, mainCamera.transform.forward);
            return GetWorldPointGround(ray, out _, checkGround);
        }

        /// <summary>
        /// The returned point may come from the y = 0 fallback when no ground is hit or checkGround
        /// is false, and callers can't tell which.
        /// </summary>
        public Vector3 ScreenToWorldPointFloor(Vector2 screenPosition, bool checkGround = true)
        {
            Ray ray = mainCamera.ScreenPointToRay(screenPosition);
            return GetWorldPointGround(ray, out _, checkGround);
        }

        /// <summary>
        /// Returns the nearest hit on the ground layer, since RaycastNonAlloc does not sort its
        /// hits. With no hits, it intersects the ray with the plane y = 0.
        /// </summary>
        private Vector3 GetWorldPointGround(Ray ray, out bool hitFloor, bool checkGround = true)
        {
            hitFloor = false;
            if (checkGround)
            {
                int _hitsCount = Physics.RaycastNonAlloc(ray, hitInfosGround, float.PositiveInfinity, Engine3DLayer.GetLayerMask(EngineConfig.groundLayer));
                if (_hitsCount > 0)
                {
                    float _distance = float.MaxValue;
                    Vector3 _worldPosition = hitInfosGround[0].point;

                    for (int i = 0; i < _hitsCount; i++)
                    {
                        float distance = Vector3.Distance(ray.origin, hitInfosGround[i].point);
                        if (distance < _distance)
                        {
                            _distance = distance;
                            _worldPosition = hitInfosGround[i].point;
                        }
                    }

                    hitFloor = true;
                    return _worldPosition;
                }
            }

            //Isso servia para calcular o ponto aonde a camera baterá no chão (Raycast pelo centro da camera)
            float angle = Vector3.Angle(ray.direction, Vector3.down);
            // Divides the height by the cosine of the angle from straight down: origin y 10 and
            // angle 60 give depth 20, which lands at y 0.
            float depth = ray.origin.y / Mathf.Cos(angle * Mathf.Deg2Rad);
            return ray.GetPoint(depth);
        }

        /// <summary>
        /// The floor clamp runs first, so the wall check uses the clamped rig position.
        /// </summary>
        private void ApplyBounds()
        {
            transform.position = ApplyFloorBounds();
            ApplyCameraBounds();
        }

        private Vector3 ApplyFloorBounds()
        {
            return ApplyFloorBounds(transform.position);
        }

        /// <summary>
        /// Clamps only x and z to the bounds; y is left to the ground tracking in LateUpdate.
        /// </summary>
        private Vector3 ApplyFloorBounds(Vector3 position)
        {
            if (mod == MOD.FREE) return position;
            if (floorBounds == null) return position;

            Bounds _bounds = floorBounds.Get();

            if (position.x < _bounds.min.x) position.x = _bounds.min.x;
            if (position.z < _bounds.min.z) position.z = _bounds.min.z;
            if (position.x > _bounds.max.x) position.x = _bounds.max.x;
            if (position.z > _bounds.max.z) position.z = _bounds.max.z;

            return position;
        }

        /// <summary>
        /// A CameraWall collider between rig and camera pulls the camera's local z to minus the hit
        /// distance, keeping local x and y. The flag is reset on every call, so it reflects only
        /// this check.
        /// </summary>
        private void ApplyCameraBounds()
        {
            hitCameraWall = false;
            if (Physics.Linecast(transform.position, mainCamera.transform.position, out rayInfoCameraWall, Engine3DLayer.GetLayerMask(EngineConfig.ENVIRONMENT.CameraWall)))
            {
                mainCamera.transform.localPosition = new Vector3(mainCamera.transform.localPosition.x, mainCamera.transform.localPosition.y, -rayInfoCameraWall.distance);
                hitCameraWall = true;
            }
        }

        /// <summary>
        /// Adds value to the current z rather than setting it. It then maps the distance onto light
        /// intensity for every LightFollowMainCamera found in the scene on each call. With zoomMax
        /// -15, zoomMin -25 and z -20 the fraction is 0.5 and the intensity 1.0, ranging from 0.5
        /// at the nearest zoom to 1.5 at the farthest.
        /// </summary>
        private void SetCurrentZoom(float value)
        {
            mainCamera.transform.localPosition += new Vector3(0, 0, value);

            float _percentZoom = (Mathf.Abs(mainCamera.transform.localPosition.z) - Mathf.Abs(zoomMax)) / (Mathf.Abs(zoomMin) - Mathf.Abs(zoomMax));
            float _percentIntensity = Mathf.Lerp(0.5f, 1.5f, _percentZoom);
            var lightFollowers = FindObjectsOfType<LightFollowMainCamera>();
            foreach (var _item in lightFollowers)
            {
                foreach (var light in _item.GetComponentsInChildren<Light>())
                {
                    light.intensity = _percentIntensity;
                }
            }
        }

        private float GetCurrentZoom()
        {
            return mainCamera.transform.localPosition.z;
        }

        /// <summary>
        /// Inverts the target's position in the zoom range and floors it at 0.1: target -20 in
        /// -25..-15 gives 0.5, zoomMax gives 0.1 and zoomMin gives 1.
        /// </summary>
        public float GetZoomRatio()
        {
            float targetZoomRatio = (targetZoom - zoomMin) / (zoomMax - zoomMin);
            return Mathf.Max(0.1f, 1 - targetZoomRatio);
        }

        public float GetRotationY()
        {
            return pivot.transform.localEulerAngles.y;
        }

        public float GetAvgZoom()
        {
            return Mathf.Lerp(zoomMin, zoomMax, 0.5f);
        }

        public PostProcessVolume GetGlobalPostProcessVolume()
        {
            return globalPostProcessVolume;
        }
    }
}
