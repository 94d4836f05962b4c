/*
 * Spawns fish on a timer from the fishs list. After an initial delay it creates one fish every
 * interval seconds, sets it up with SetToStartSceneFish, and copies that entry's motion settings
 * onto the WayPointObject that method adds. The entry used is fishs[index], or fishs[0] every time
 * when repeatTheFirst is set; in that case maxFishCount rather than the array length ends a round.
 * At the end of a round the spawner either waits loopInterval seconds and starts over, or destroys
 * itself.
 */
using System;
using UnityEngine;
using UnityDLL.GameLogic.Common;

public class FishSpwan : MonoBehaviour
{
    [Serializable]
    public class Fish
    {
        public int id;
        public int pathId;
        public float moveSpeed;
        public float rotateSpeed;
        public bool loop;
        public float scale;
        public float depth;
        public float mass;
        public float force;
        public float accelTime;

        public bool random;
        public int[] ids;
    }

    public Fish[] fishs;
    public int maxFishCount = 10;
    public float delay = 0;
    public float interval = 1;
    public bool loop = false;
    public float loopInterval = 0;
    public bool repeatTheFirst;
    /// <summary>
    /// False while Update is still counting toward delay; it is set false again after each looped
    /// round so the wait repeats.
    /// </summary>
    bool isStart = false;
    public AnimationCurve scaleCurve;

    float timer;
    int index;

    Transform root;
    void Start()
    {
        root = GameObject.Find("sceneRoot").transform;
        // With no entries there is nothing to index, so the spawner removes itself.
        if (fishs.Length == 0) Destroy(gameObject);
    }
    void Update()
    {
        timer += Time.deltaTime;
        if (!isStart)
        {
            if (timer >= delay)
            {
                timer = 0f;
                isStart = true;
            }
            else
            {
                return;
            }
        }
        if (timer >= interval)
        {
            Fish fish = null;
            if (repeatTheFirst)
            {
                fish = fishs[0];
            }
            else
            {
                fish = fishs[index];
            }
            // A random entry overwrites its own id with a pick from ids, so the chosen id stays on
            // that entry until its next spawn.
            if (fish.random && fish.ids.Length != 0)
            {
                fish.id = fish.ids[UnityEngine.Random.Range(0, fish.ids.Length)];
            }
            GameObject _fish = (GameObject)ResourceManager.InstantiateFromResources("prefabs/fish", "f_" + fish.id);
            Renderer render = (Renderer)ByUtil.GetComponentInChildren(_fish.transform, "Renderer");
            // The material is loaded under the same id as the prefab, so prefab and material
            // always match.
            render.material = (Material)ResourceManager.LoadResourceFromLocal("materials/fish", fish.id.ToString());
            SetToStartSceneFish(_fish);

            WayPointObject wayPointObj = _fish.GetComponent<WayPointObject>();
            wayPointObj.pathId = fish.pathId;
            wayPointObj.moveSpeed = fish.moveSpeed;
            wayPointObj.rotateSpeed = fish.rotateSpeed;
            wayPointObj.loop = fish.loop;
            wayPointObj.scale = fish.scale;
            wayPointObj.depth = fish.depth;
            wayPointObj.mass = fish.mass;
            wayPointObj.force = fish.force;
            wayPointObj.accelTime = fish.accelTime;
            wayPointObj.scaleCurve = scaleCurve;
            _fish.transform.parent = root;

            // Subtracting rather than zeroing keeps the overshoot: with interval 1 and timer 1.3,
            // the next fish comes 0.7 s later.
            timer -= interval;
            index++;
            if (repeatTheFirst)
            {
                if (index >= maxFishCount)
                {
                    // Looping reuses the pre-start wait in Update, so the next round begins
                    // loopInterval seconds later; the configured delay is overwritten for good.
                    if (loop)
                    {
                        index = 0;
                        isStart = false;
                        delay = this.loopInterval;
                        timer = 0;
                    }
                    else Destroy(gameObject);
                }
            }
            else
            {
                if (index >= fishs.Length)
                {
                    if (loop)
                    {
                        index = 0;
                        isStart = false;
                        delay = this.loopInterval;
                        timer = 0;
                    }
                    else Destroy(gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Places a new fish at a fixed start pose, turns its "model" child 90 degrees about z and
    /// doubles its scale, then adds a WayPointObject. It also adds a BoxCollider if one is missing,
    /// which is what lets WayPointObject receive OnMouseDown.
    /// </summary>
    public static void SetToStartSceneFish(GameObject go)
    {
        Transform model = go.transform.FindChild("model");
        go.transform.localScale = Vector3.one;
        go.transform.eulerAngles = Vector3.zero;
        go.transform.position = new Vector3(0, 5, -2.8f);
        model.eulerAngles = new Vector3(0, 0, 90);
        model.localScale = Vector3.one * 2f;
        go.AddComponent<WayPointObject>();

        if (go.GetComponent<BoxCollider>() == null)
        {
            go.AddComponent<BoxCollider>();
        }
    }
}
