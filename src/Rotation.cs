/*
 * A Unity component that steers a scene with the arrow keys and A/D. Depending on which mode flag
 * is set, the keys rotate the object this script is on, or move one of two other objects. Angles
 * and positions are kept in private floats and written to the transforms from there, and Update
 * mirrors the mode flags onto three toggles every frame. Public handlers parse comma-separated
 * numbers from input fields to set object scale and step size, switch modes and materials, and
 * return things to the origin.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rotation : MonoBehaviour
{
    public float speed = 3;
    public float movspeed = 0.05f;
    public GameObject valjak;
    public GameObject lopta;
    public InputField valjakText;
    public InputField loptaText;
    public InputField brzinaText;
    public Material def;
    public Material grid;
    public Renderer loptaR;
    public Renderer valjakR;
    public Toggle valjakToggle;
    public Toggle loptaToggle;
    public Toggle cameraToggle;
    /// <summary>
    /// x, y, z hold this object's accumulated Euler angles, x1..z1 valjak's position and x2..z2
    /// lopta's position; the transforms are written from these and never read back.
    /// </summary>
    float x, y, z;
    float x1, y1, z1;
    float x2, y2, z2;
    public bool loptaActive;
    public bool valjakActive;
    public bool cameraActive;
    /// <summary>
    /// A per-frame flag that each Movement method clears and then sets when any of its keys is
    /// held, so a transform is written only on frames with input.
    /// </summary>
    public bool test;

	// Use this for initialization
	void Start()
	{
	    x = y = z = 0;
	    x1 = y1 = z1 = 0;
	    x2 = y2 = z2 = 0;
	    cameraActive = true;
	}

	// Update is called once per frame
	void Update()
	{
        if(cameraActive) MovementCamera();
        if (loptaActive) MovementLopta();
        if (valjakActive) MovementValjak();

        // The flags are copied onto the toggles every frame, so the UI follows changes made by the
        // mode setters or Reset.
        valjakToggle.isOn = valjakActive;
        loptaToggle.isOn = loptaActive;
        cameraToggle.isOn = cameraActive;

    }

    void MovementCamera()
    {
        test = false;
        // Each held key changes the angle by speed once per frame with no time scaling; with speed
        // 3, holding Up for 10 frames gives x = 30 degrees.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            x += speed;
            test = true;
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            x -= speed;
            test = true;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            y -= speed;
            test = true;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            y += speed;
            test = true;
        }
        if (Input.GetKey(KeyCode.A))
        {
            z += speed;
            test = true;
        }
        if (Input.GetKey(KeyCode.D))
        {
            z -= speed;
            test = true;
        }
        // Writing only when a key is held leaves any other rotation in place until the next key
        // press, which replaces it with the stored angles.
        if (test) transform.rotation = Quaternion.Euler(x, y, z);
    }

    void MovementLopta()
    {
        test = false;
        // Up/Down move along y, Left/Right along x and A/D along z by movspeed per frame; 20
        // frames of Right at 0.05 gives x2 = 1.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            y2 += movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            y2 -= movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            x2 -= movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            x2 += movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.A))
        {
            z2 += movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.D))
        {
            z2 -= movspeed;
            test = true;
        }
        if (test) lopta.transform.position = new Vector3(x2, y2, z2);
    }

    void MovementValjak()
    {
        test = false;
        // Same key mapping as MovementLopta, but applied to valjak's own stored position.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            y1 += movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            y1 -= movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            x1 -= movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            x1 += movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.A))
        {
            z1 += movspeed;
            test = true;
        }
        if (Input.GetKey(KeyCode.D))
        {
            z1 -= movspeed;
            test = true;
        }
        if (test) valjak.transform.position = new Vector3(x1, y1, z1);
    }

    void ChangeSizeValjak(Vector3 promjena)
    {
        valjak.transform.localScale = promjena;

    }

    void ChangeSizeLopta(Vector3 promjena)
    {
        lopta.transform.localScale = promjena;
    }

    public void UnosValjak()
    {

        string unos = valjakText.text;


        // float.Parse throws on an empty or non-numeric part, which stops the method before the
        // field is cleared, so the typed text stays in place.
        float[] nPromjena = System.Array.ConvertAll(unos.Split(','), float.Parse);

        valjakText.text = string.Empty;

        // Index 0 sets both horizontal axes, index 1 sets height; a single value sets both.
        // Example: "2,4" gives scale (2.01, 2, 2.01), "3" gives (3.01, 1.5, 3.01).
        ChangeSizeValjak(new Vector3(nPromjena[0] +0.01f, nPromjena[nPromjena.Length > 1 ? 1 : 0] / 2, nPromjena[0] +0.01f));
    }

    public void UnosLopta()
    {
        string unos = loptaText.text;

        float[] nPromjena = System.Array.ConvertAll(unos.Split(','), float.Parse);
        loptaText.text = string.Empty;

        // Only the first value is used, for all three axes; "5" gives scale (4.98, 4.98, 4.98).
        ChangeSizeLopta(new Vector3(nPromjena[0]-0.02f, nPromjena[0]-0.02f, nPromjena[0]-0.02f));
    } 


    /// <summary>
    /// Each mode setter clears the other two flags, so at most one mode is on afterwards; passing
    /// false leaves none active.
    /// </summary>
    public void CameraActive(bool active)
    {
        this.cameraActive = active;
        this.valjakActive = false;
        this.loptaActive = false;
    }

    public void ValjakActive(bool active)
    {
        this.valjakActive = active;
        this.loptaActive = false;
        this.cameraActive = false;
        
    }

    public void LoptaActive(bool active)
    {
        this.loptaActive = active;
        this.valjakActive = false;
        this.cameraActive = false;
    }

    /// <summary>
    /// The stored values are zeroed along with the transforms so the next key press starts from the
    /// origin instead of jumping back.
    /// </summary>
    public void Reset()
    {
        valjak.transform.position = Vector3.zero;
        lopta.transform.position = Vector3.zero;
        transform.rotation = Quaternion.Euler(0, 0, 0);
        valjak.transform.rotation = Quaternion.Euler(0, 0, 0);
        lopta.transform.rotation = Quaternion.Euler(0, 0, 0);
        cameraActive = true;
        valjakActive = false;
        loptaActive = false;
        x = y = z = 0;
        x1 = y1 = z1 = 0;
        x2 = y2 = z2 = 0;
    }

    /// <summary>
    /// Gives lopta the grid material and valjak the default one; valjakMat does the reverse.
    /// </summary>
    public void loptaMat()
    {
        loptaR.material = grid;
        valjakR.material = def;
    }

    public void valjakMat()
    {
        valjakR.material = grid;
        loptaR.material = def;
    }

    public void Brzina()
    {
        string unos = brzinaText.text;

        float[] nPromjena = System.Array.ConvertAll(unos.Split(','), float.Parse);
        // Only the first comma-separated value is kept, as the new per-frame step for both moving
        // objects; the camera's speed is unchanged.
        movspeed = nPromjena[0];
        brzinaText.text = string.Empty;
    }

    /// <summary>
    /// Unlike Reset, this leaves the camera rotation, its stored angles and the active mode as they
    /// are.
    /// </summary>
    public void Set()
    {
        lopta.transform.position = Vector3.zero;
        valjak.transform.position = Vector3.zero;
        x1 = y1 = z1 = 0;
        x2 = y2 = z2 = 0;
    }
}
