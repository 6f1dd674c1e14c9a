using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sells five levels of acceleration and top speed for saved money. The levels are stored under
/// UpAccelString and UpSpeedString, and the money under the shared key "Money".
/// </summary>
public class UpgradeSystem : MonoBehaviour
{
    ///<summary>
    ///Upgradeın kaç kez basıldığı için bool kullandım. AccelBool dediğim yer accel upgradesine basıldığı için SpeedBool dediğim yer speed upgradesine basıldığı içindir.
    ///
    ///Her bir upgradein özelliklerini burda aldım bunu ilk degiskenim oluyor ve int tuttuğu verilerde sayılardır.
    /// </summary>
    bool AccelBool;
    /// <summary>
    /// Set by a button press and cleared after a single purchase attempt, so one press buys at most
    /// one level.
    /// </summary>
    bool SpeedBool;

    /// <summary>
    /// Cached stored level, 0 to 5. Price per step: 0→1 costs 1000, 1→2 costs 1200, 2→3 costs 1800,
    /// 3→4 costs 1900, 4→5 costs 2100, which makes 8000 in all from level 0.
    /// </summary>
    int Acceleration;
    int Speed;

    /// <summary>
    ///Topbuttonlarda kullanılacak icon değerleri
    /// </summary>

    public Image ImageAccel;
    public Image ImageSpeed;

    /// <summary>
    ///Texte yazı değişimi
    /// </summary>
    
    public Text AccelMoney;
    public Text SpeedMoney;

    /// <summary>
    ///Slider olarak çektiğim top buttonların işaretlerinin değiştirilmesi.
    /// </summary>
    
    public Slider SliderAccel;
    public Slider SliderSpeed;

    /// <summary>
    ///Stringler verilerin gideceği anahtarlar ve Initials 5 kuralına uyumasına yarıyor.Nedeni ise verilerin karışmasını önler arabaların karışmaz.
    /// </summary>
      
    public string UpSpeedString;
    public string UpAccelString;
    /// <summary>
    /// Values written to the stored levels when ResetInitial is set. Each component needs its own
    /// keys so that different cars do not share levels.
    /// </summary>
    public int InitialSpeed;
    public int InitialAccel;
    //Sürekli playerprefs çağırdığım için değişkenimi bu haline getirdim başka için bir anlamı yoktur.
    public int Money;
    
    /// <summary>
    ///Switchler açık kapalı belirlendiği yer.
    /// </summary>
    public bool UpgradeReset;
    public bool ResetInitial;
    
    /// <summary>
    /// Reloads the cached levels from player preferences. Every write in this class is followed by
    /// a call to this method.
    /// </summary>
    void Start()
    {
        // Runs on every call, not only at scene start, so while this flag is set each purchase is
        // immediately undone back to the initial values.
        if (ResetInitial == true) //verileri 5 kuralına uyar
        {
            PlayerPrefs.SetInt(UpAccelString, InitialAccel);
            PlayerPrefs.SetInt(UpSpeedString, InitialSpeed);
        }
        //Speed ve Accel değişkenlerine Anahtarlar içindeki verileri alma
        Acceleration = PlayerPrefs.GetInt(UpAccelString);
        Speed = PlayerPrefs.GetInt(UpSpeedString);

    }

    /// <summary>
    /// Money is read again each frame, so spending done by other scripts is seen before the next
    /// purchase check.
    /// </summary>
    void Update()
    {
        //Sürekli playerprefs kullanılıyor bunu belirlemek ve bool kontrol etmek
        Money = PlayerPrefs.GetInt("Money");

        // While this flag is set, the levels are rewritten every frame with the fixed values 1 and
        // 2, not with the Initial fields.
        if (UpgradeReset == true)
        {
            PlayerPrefs.SetInt(UpAccelString, 1);
            PlayerPrefs.SetInt(UpSpeedString, 2);
            Start();
        }
        

    /// <summary>
    ///Sliderleri yukarısı değiştirtmek
    /// </summary>

        SliderAccel.value = PlayerPrefs.GetInt(UpAccelString);
        // The sliders show the stored level, so their range has to cover 0 to 5.
        SliderSpeed.value = PlayerPrefs.GetInt(UpSpeedString);


        /// <summary>
        ///Aşağısı bool kontrolü 
        /// </summary>
        if (AccelBool == true)
        {
            UpgradeAccelVoid();
        }

        if (SpeedBool == true)
        {
            UpgradeSpeedVoid();
        }
        /// <summary>
        ///Diğer methodlar.
        /// </summary>

        UpgradeFinish();
        TextMoney();
    }

    /// <summary>
    /// Tries one acceleration purchase. If the money is too low or the level is already 5, the else
    /// branch only clears the request flag and nothing is charged. Example: with Money 1500 and
    /// level 1, the level becomes 2 and Money becomes 300.
    /// </summary>
    void UpgradeAccelVoid()
    {
        /// <summary>
        ///Bu boolların verilen şekilde koyulma nedeni if parantezine uymadığı takdirde başka yere giriyor maximum artt birtane açıyor sonra devamını açıyor.
        /// </summary>
        if (Money >= 1000 && Acceleration == 0)
        {
            PlayerPrefs.SetInt(UpAccelString, 1); //string accel ifade varsayılanda sıfır ismini buraya anlatıyor burdaki sayılarda accel değişkeninin kaç olması gerektiğini burdan anlıyor.
            // The new balance is computed from the Money cached this frame, which keeps the
            // subtraction to a single step.
            PlayerPrefs.SetInt("Money", Money - 1000); //money miktarından 1000 çıkartıyor
            // Refreshes Acceleration right away so the label and the finish check in this same
            // frame see the new level.
            Start(); // start methodu çaıyor
            AccelBool = false;
            Debug.Log("Artıyor");
        }
        else if (Money >= 1200 && Acceleration == 1)
        {
            PlayerPrefs.SetInt(UpAccelString, 2);
            PlayerPrefs.SetInt("Money", Money - 1200);
            Start();
            AccelBool = false;
            Debug.Log("Artıyor");

        }
        else if (Money >= 1800 && Acceleration == 2)
        {
            PlayerPrefs.SetInt(UpAccelString, 3);
            PlayerPrefs.SetInt("Money", Money - 1800);
            Start();
            AccelBool = false;
            Debug.Log("Artıyor");

        }
        else if (Money >= 1900 && Acceleration == 3)
        {
            PlayerPrefs.SetInt(UpAccelString, 4);
            PlayerPrefs.SetInt("Money", Money - 1900);
            Start();
            AccelBool = false;
            Debug.Log("Artıyor");

        }
        else if (Money >= 2100 && Acceleration == 4)
        {
            PlayerPrefs.SetInt(UpAccelString, 5);
            PlayerPrefs.SetInt("Money", Money - 2100);
            Start();
            AccelBool = false;
            Debug.Log("Artıyor");

        }
        else
        {
            AccelBool = false;
        }


    }

    /// <summary>
    /// Follows the same price table and rules as the acceleration purchase, applied to the speed
    /// keys.
    /// </summary>
    void UpgradeSpeedVoid()
    {
        if (Money >= 1000 && Speed == 0)
        {
            PlayerPrefs.SetInt(UpSpeedString, 1);
            PlayerPrefs.SetInt("Money", Money - 1000);
            Start();
            SpeedBool = false;
        }
        else if (Money >= 1200 && Speed == 1)
        {
            PlayerPrefs.SetInt(UpSpeedString, 2);
            PlayerPrefs.SetInt("Money", Money - 1200);
            Start();
            SpeedBool = false;
        }
        else if (Money >= 1800 && Speed == 2)
        {
            PlayerPrefs.SetInt(UpSpeedString, 3);
            PlayerPrefs.SetInt("Money", Money - 1800);
            Start();
            SpeedBool = false;
        }
        else if (Money >= 1900 && Speed == 3)
        {
            PlayerPrefs.SetInt(UpSpeedString, 4);
            PlayerPrefs.SetInt("Money", Money - 1900);
            Start();
            SpeedBool = false;
        }
        else if (Money >= 2100 && Speed == 4)
        {
            PlayerPrefs.SetInt(UpSpeedString, 5);
            PlayerPrefs.SetInt("Money", Money - 2100);
            Start();
            SpeedBool = false;
        }
        else
        {
            SpeedBool = false;

        }

    }

    /// <summary>
    /// At level 5 the button is tinted and disabled. Nothing here turns it back on if the level
    /// later drops.
    /// </summary>
    void UpgradeFinish()
    {
        if (Acceleration == 5)
        {
            ImageAccel.color = Color.red;
            // The icon Image has to sit on the same GameObject as a Button component, otherwise
            // GetComponent returns null and this line throws.
            ImageAccel.GetComponent<Button>().interactable = false; //interactable dökümante bakılınca anlaşılıyor.
        }
        if (Speed == 5)
        {
            ImageSpeed.color = Color.red;
            ImageSpeed.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    ///////Textdeki yazılar artıyor.
    /// </summary>
    
    void TextMoney()
    {
        if (Acceleration == 0)
        {
            // These labels mirror the prices in the purchase methods, so the two have to be
            // changed together.
            AccelMoney.text = "$1000";
        }
        if (Acceleration == 1)
        {
            AccelMoney.text = "$1200";
        }
        if (Acceleration == 2)
        {
            AccelMoney.text = "$1800";
        }
        if (Acceleration == 3)
        {
            AccelMoney.text = "$1900";
        }
        if (Acceleration == 4)
        {
            AccelMoney.text = "$2100";
        }
        if (Acceleration == 5)
        {
            // Level 5 has no next price to show.
            AccelMoney.text = "-----";
        }

        if (Speed == 0)
        {
            SpeedMoney.text = "$1000";
        }
        if (Speed == 1)
        {
            SpeedMoney.text = "$1200";
        }
        if (Speed == 2)
        {
            SpeedMoney.text = "$1800";
        }
        if (Speed == 3)
        {
            SpeedMoney.text = "$1900";
        }
        if (Speed == 4)
        {
            SpeedMoney.text = "$2100";
        }
        if (Speed == 5)
        {
            SpeedMoney.text = "-----";
        }
        
    }

    /// <summary>
    /// Called by the UI button. It only raises a request, and the purchase itself happens in the
    /// next Update.
    /// </summary>
    public void UpgradeAccel()
    {
        AccelBool = true;
        Start();
    }

    public void UpgradeSpeed()
    {
        SpeedBool = true;
        Start();
    }
}
