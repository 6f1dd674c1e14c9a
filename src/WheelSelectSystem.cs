using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Applies one of seven wheel textures to all four wheel renderers, picked by an index saved under
/// WheelString.
/// </summary>
public class WheelSelectSystem : MonoBehaviour
{
    //Arabaya eklenenler dizi olarak atanıyor. Arabada kaç tane jant varsa burda ona göre bir şey değiştirmeden aktarılacak.
    public GameObject[] Wheel;
    //Jantların texturelerini direk dizi olarak alır. Diğer açıklamalar ColorSelectSystemde var.
    public Texture[] Wheels;

    //Arabanın jant özellliğini hangi jant scriptine kaydedecektir.
    public string WheelString;
    /// <summary>
    /// Texture index, 0 to 6. A value outside that range leaves the current textures unchanged.
    /// </summary>
    private int WheelBody;
    //true olduğu zaman belirlenen alacağı jant 0 olacak.
    public bool ResetWheel;



    void Start()
    {
        ///<summary>
        ///PlayerPrefs.GetInt arabanın hangi jant özelliğine sahip olmasını belirler.
        /// </summary>
        WheelBody = PlayerPrefs.GetInt(WheelString);
    }

    void Update()
    {
        ///<summary>
        ///Verilen kırmızı alan sorgusu true ise verilen alacağı jant 0 olur.
        /// </summary>
        if (ResetWheel == true)
        {
            // While ResetWheel is true, the stored choice is forced to 0 on every frame,
            // overriding any button selection.
            PlayerPrefs.SetInt(WheelString, 0);
            Start();
        }

        ///<summary>
        ///ColorSelect arabanın jantlarının hangi texture olmasını istediğimiz belirlediğimiz yer.
        /// </summary>
        ColorSelect();
    }

    /// <summary>
    /// Runs every frame. Reading .material gives each renderer its own material instance, so
    /// setting the texture here does not change the shared material asset.
    /// </summary>
    void ColorSelect() //kaç texture varsa o kadar body 
    {
        if (WheelBody == 0)
        {
            // Needs at least four wheel objects that each carry a Renderer, and seven textures in
            // Wheels.
            Wheel[0].GetComponent<Renderer>().material.mainTexture = Wheels[0];
            // Reloads WheelBody from player preferences after each assignment.
            Start();
            Wheel[1].GetComponent<Renderer>().material.mainTexture = Wheels[0];
            Start();
            Wheel[2].GetComponent<Renderer>().material.mainTexture = Wheels[0];
            Start();
            Wheel[3].GetComponent<Renderer>().material.mainTexture = Wheels[0];
            Start();
        }


        if (WheelBody == 1)
        {
            Wheel[0].GetComponent<Renderer>().material.mainTexture = Wheels[1];
            Start();
            Wheel[1].GetComponent<Renderer>().material.mainTexture = Wheels[1];
            Start();
            Wheel[2].GetComponent<Renderer>().material.mainTexture = Wheels[1];
            Start();
            Wheel[3].GetComponent<Renderer>().material.mainTexture = Wheels[1];
            Start();
        }


        if (WheelBody == 2)
        {
            Wheel[0].GetComponent<Renderer>().material.mainTexture = Wheels[2];
            Start();
            Wheel[1].GetComponent<Renderer>().material.mainTexture = Wheels[2];
            Start();
            Wheel[2].GetComponent<Renderer>().material.mainTexture = Wheels[2];
            Start();
            Wheel[3].GetComponent<Renderer>().material.mainTexture = Wheels[2];
            Start();
        }



        if (WheelBody == 3)
        {
            Wheel[0].GetComponent<Renderer>().material.mainTexture = Wheels[3];
            Start();
            Wheel[1].GetComponent<Renderer>().material.mainTexture = Wheels[3];
            Start();
            Wheel[2].GetComponent<Renderer>().material.mainTexture = Wheels[3];
            Start();
            Wheel[3].GetComponent<Renderer>().material.mainTexture = Wheels[3];
            Start();
        }


        if (WheelBody == 4)
        {
            Wheel[0].GetComponent<Renderer>().material.mainTexture = Wheels[4];
            Start();
            Wheel[1].GetComponent<Renderer>().material.mainTexture = Wheels[4];
            Start();
            Wheel[2].GetComponent<Renderer>().material.mainTexture = Wheels[4];
            Start();
            Wheel[3].GetComponent<Renderer>().material.mainTexture = Wheels[4];
            Start();
        }


        if (WheelBody == 5)
        {
            Wheel[0].GetComponent<Renderer>().material.mainTexture = Wheels[5];
            Start();
            Wheel[1].GetComponent<Renderer>().material.mainTexture = Wheels[5];
            Start();
            Wheel[2].GetComponent<Renderer>().material.mainTexture = Wheels[5];
            Start();
            Wheel[3].GetComponent<Renderer>().material.mainTexture = Wheels[5];
            Start();
        }


        if (WheelBody == 6)
        {
            Wheel[0].GetComponent<Renderer>().material.mainTexture = Wheels[6];
            Start();
            Wheel[1].GetComponent<Renderer>().material.mainTexture = Wheels[6];
            Start();
            Wheel[2].GetComponent<Renderer>().material.mainTexture = Wheels[6];
            Start();
            Wheel[3].GetComponent<Renderer>().material.mainTexture = Wheels[6];
            Start();
        }

    }

    /// <summary>
    /// Stores the selected index under WheelString, which is the key Start reads back.
    /// </summary>
    void Kaydet()
    {
        ///<summary>
        ///WheelString hangi Jant özelliğine sahip olduğunu belirler
        ///
        ///WheelBody kaçıncı Jant özelliğine sahip olduğunu belirler
        /// </summary>

        PlayerPrefs.SetInt(WheelString, WheelBody);
    }
    
    //Bu şekildeki bütün methodlar stringler sadece birbirlerinden farkları 0'dan sonraki sayı.
    ///<summary>
    ///public bir methodtur
    ///ColorBody public methodu tetiklendiği zaman Wheelbody dediğimiz altında geçen sayıyı alır ve kaydet methodu tetiklenir.
    ///Bütün ColorBody dediğimiz yerlerde bu var.
    /// </summary>

    public void ColorBody0()
    {
        // Takes effect on screen at the next Update.
        WheelBody = 0;
        Kaydet();
    }

    public void ColorBody1()
    {
        WheelBody = 1;
        Kaydet();
    }

    public void ColorBody2()
    {
        WheelBody = 2;
        Kaydet();
    }

    public void ColorBody3()
    {
        WheelBody = 3;
        Kaydet();
    }

    public void ColorBody4()
    {
        WheelBody = 4;
        Kaydet();
    }

    public void ColorBody5()
    {
        WheelBody = 5;
        Kaydet();
    }

    public void ColorBody6()
    {
        WheelBody = 6;
        Kaydet();
    }

}
