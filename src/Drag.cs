/*
 * Lets the player drag one puzzle piece with the mouse and settles it either on its matching slot
 * or back at its starting point. Awake records the start position. The trigger callbacks switch
 * the drop target between that start and a slot collider whose name is "collider" plus the piece's
 * name, and OnMouseUp snaps the piece to the current target. A piece released on its slot loses
 * its collider and grows in Update, which also counts and scores it once. Update also reads the
 * pause flag, applies the level's material, and tints the piece while the reference picture is
 * shown.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class Drag : MonoBehaviour
{
    public RaycastHit hit;
    public GameObject matchOne;
    public bool unlock;
    public bool onPlace;
    public bool pause = false; //od minigry menu esc
    public bool ustawiono = false;
    public bool blockDragOK = true; //blokada dragDrop

    /// <summary>
    /// pos_x, pos_y and pos_z are the home position captured in Awake; pos_x_temp and pos_y_temp
    /// are the drop target, which equals home unless the piece overlaps its slot.
    /// </summary>
    public float pos_x, pos_y, pos_z;
    public float pos_x_temp, pos_y_temp;
    public float pos_z_move;
    public float nativeVerticalResolution = 1200f;
    public Vector2 posi = new Vector2(500, 100);

    public bool @lock = false;
    public bool growth = false;
    public bool reduce = false;
    public float minimum_size = 0.23f;
    public float maximum_size = 0.585f;
    public float time_temp_growth = 0f;
    public float time_temp_reduce = 0f;
    public object pieceLocation;
    public bool controllerLockReductionPieces = false;

    public GameObject particleeffect;
    public bool blockParticle = false;
    public Material[] materials;
    public object childObject;
    public AudioSource soundRight;
    public AudioSource soundNoNo;

    // Use this for initialization
    public void Start () {

        pos_z_move = -0.1f;
	childObject = transform.Find("Plane");
        // The configured minimum_size is replaced by the starting X scale, so shrinking after
        // leaving a slot returns the piece to its original size.
        minimum_size = transform.localScale.x;
	controllerLink = GameObject.Find("Controller");
        minigraMenuEscLink = GameObject.Find("minigraMenuEsc");
        }

    public void Awake(){

        // Awake runs before Start, so home and drop target both begin at the placement in the
        // scene.
        pos_x = transform.position.x;
        pos_y = transform.position.y;
        pos_z = transform.position.z;

        pos_x_temp = pos_x;
        pos_y_temp = pos_y;
    }

    public void OnMouseDrag()
    {

        // Dragging needs the drag gate open, no reference picture, no global drag block and no
        // pause; otherwise every drag frame pins the piece back to home.
        if (blockDragOK == false && levelController.displayPic == false && levelController.block_drag == false && pause == false)
        {
            Vector3 temp = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.nearClipPlane));
            transform.position = temp;
            // With pos_z_move at -0.1 a held piece sits at pos_z - 0.2, so a piece resting at z 0
            // floats at -0.2, in front of the others.
            float dragZ = pos_z + 2 * pos_z_move;
            Vector3 pos4 = transform.position;
            float newZ;
            pos4.z = newZ = dragZ;
            transform.position = pos4;
        }
        else
        {
            var pos1 = pos_x;
            Vector3 pos2 = transform.position;
            float newX;
            pos2.x = newX = pos_x;
            transform.position = pos2;

            pos1 = pos_y;
            var pos3 = transform.position;
            float newY;
            pos3.y = newY = pos1;
            transform.position = pos3;

            pos1 = pos_z;
            Vector3 pos5 = transform.position;
            float newZ;
            pos5.z = newZ = pos1;
            transform.position = pos5;

        }
    }

    public void OnMouseUp()
    {
        // On a release with unlock set, the default sound plays when off the slot, and soundNoNo
        // also plays while the target X still equals the home X.
        if (unlock && !onPlace) audio.Play();
        if (pos_x == pos_x_temp && unlock) soundNoNo.Play();
        // block_drag is static, so clearing it here re-enables dragging for every piece.
        levelController.block_drag = false;
        unlock = false;

        float pos1 = pos_x_temp;
        Vector3 pos3 = transform.position;
        float newX;
        pos3.x = newX = pos1;
        transform.position = pos3;

        pos1 = pos_y_temp;
        Vector3 pos4 = transform.position;
        float newY;
        pos4.y = newY = pos1;
        transform.position = pos4;

        pos1 = pos_z;
        Vector3 pos5 = transform.position;
        float newZ;
        pos5.z = newZ = pos1;
        transform.position = pos5;

        // A piece released on its slot starts growing and loses its collider, so it gets no more
        // mouse or trigger events and stays placed.
        if (@lock == true) {
            growth = true;
            reduce = false;
            blockDragOK = true;
Destroy(gameObject.collider);
        }
    }

    public GameObject controllerLink, minigraMenuEscLink;
    public void Update()
    {
        // Pause is only polled from the MenuEsc component below level 5; on later levels it keeps
        // its last value.
        if (levelController.level < 5) pause = RuntimeServices.UnboxBoolean(UnityRuntimeServices.Invoke(minigraMenuEscLink.GetComponent("MenuEsc"), "GetPause", new object[0], typeof(MonoBehaviour)));
        // ustawiono makes the material swap happen once, on the first frame and again after each
        // ZmienObrazek.
        if (ustawiono == false)
        {
            Debug.Log("Wchodzi");
            changeMaterial();
            ustawiono = true;
        }
        //jeżeli jest włączony obrazek to nie można przeciągac puzzla
        if (levelController.displayPic == true) blockDragOK = true;
        else blockDragOK = false;

        // Each start time follows the clock while its mode is off, so each Lerp measures time from
        // the frame its mode turns on.
        if (growth == false) time_temp_growth = Time.time;
        if (reduce == false) time_temp_reduce = Time.time;

        if (growth && reduce == false)
        {
            // The Lerp starts from the current scale every frame, so growth eases out and reaches
            // maximum_size after 5 seconds; from 0.23, one second in gives t 0.2 and a scale of
            // about 0.301. Only X and Z change.
            float pos7 = Mathf.Lerp(transform.localScale.x, maximum_size, (Time.time - time_temp_growth) / 5);
            var pos1 = pos7;
            Vector3 pos6 = transform.localScale;
            float scaleX;
            pos6.x = scaleX = pos1;
            transform.localScale = pos6;

            var pos2 = pos7;
            Vector3 pos8 = transform.localScale;
            float scaleZ;
            pos8.z = scaleZ = pos2;
            transform.localScale = pos8;
            controllerReductionPieces();
            // blockParticle lets the sound, the AddPoints message and the particle happen once per
            // placed piece, and not at all once time has run out.
            if (blockParticle == false && levelController.timeLeft > 0)
            {
                audio.Play();
                controllerLink.SendMessage("AddPoints");
                GameObject clone = (GameObject)GameObject.Instantiate(particleeffect, transform.position, Quaternion.identity);
                blockParticle = true;
            }
        }

        if (growth == false && reduce)
        {
            // Shrinking uses raw elapsed seconds as t, so it reaches minimum_size after one
            // second.
            float pos9 = Mathf.Lerp(transform.localScale.x, minimum_size, Time.time - time_temp_reduce);
            var pos3 = pos9;
            Vector3 pos10 = transform.localScale;
            float scaleX;
            pos10.x = scaleX = pos3;
            transform.localScale = pos10;

            var pos4 = pos9;
            Vector3 pos11 = transform.localScale;
            float scaleZ;
            pos11.z = scaleZ = pos4;
            transform.localScale = pos11;
        }

        if (levelController.displayPic)
        {
            Color pos12 = Color.gray;
            object temp1 = UnityRuntimeServices.GetProperty(childObject,"renderer");
            object temp2 = UnityRuntimeServices.GetProperty(temp1,"material");
            RuntimeServices.SetProperty(temp2,"color",pos12);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(temp1,"material",temp2),new UnityRuntimeServices.MemberValueTypeChange(childObject,"renderer",temp1)});
        }
        else {
            Color pos13 = Color.white;
            object temp3 = UnityRuntimeServices.GetProperty(childObject,"renderer");
            object temp4 = UnityRuntimeServices.GetProperty(temp3,"material");
            RuntimeServices.SetProperty(temp4,"color",pos13);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(temp3,"material",temp4),new UnityRuntimeServices.MemberValueTypeChange(childObject,"renderer",temp3)});
        }

    }

    public void controllerReductionPieces ()
    {
        // Growth calls this every frame; the latch keeps the shared counter from dropping more
        // than once per piece.
        if (controllerLockReductionPieces == false)
        {
        levelController.reducePiecesToComplete();
        controllerLockReductionPieces = true;
        }
    }

    public void OnTriggerStay (Collider other)
    {
       // Only the slot named "collider" plus this object's name counts, so a piece named 4 matches
       // collider4.
       if ((other.name == "collider" + gameObject.name))
        {
        onPlace = true;
        // While the piece overlaps its slot, the slot's X and Y become the drop target and the
        // lock flag marks the piece as placeable.
        pos_x_temp = other.gameObject.transform.position.x;
        pos_y_temp = other.gameObject.transform.position.y;

       @lock = true;
        }
    }

    public void OnTriggerExit (Collider other)
    {
        if ((other.name == "collider" + gameObject.name))
        {
        onPlace = false;
        @lock = false;
        // Leaving the slot restores the home target and starts the shrink back.
        pos_x_temp = pos_x;
        pos_y_temp = pos_y;
        growth = false;
        reduce = true;
        }
    }

    public void changeMaterial ()
    {
        // The index comes from the shuffled LosujPuzzle.wynik at the current level, so LosujPuzzle
        // must have started, level must be below 9, and materials needs an entry for each value 0
        // to 8.
        int pieceIndex = LosujPuzzle.wynik[levelController.level];
        Material tempMaterial = materials[pieceIndex];
        object temp1 = UnityRuntimeServices.GetProperty(childObject,"renderer");
		RuntimeServices.SetProperty(temp1,"sharedMaterial",tempMaterial);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(childObject,"renderer",temp1)});
    }

    public void ZmienObrazek ()
    {
        // Called through BroadcastMessage on a level change; the next Update applies the new
        // material again.
        ustawiono = false;
    }
}
