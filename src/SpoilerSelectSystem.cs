using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows exactly one of the seven spoiler objects, picked by an index saved in player preferences
/// under SpoilerString, and lets UI buttons change that index.
/// </summary>
public class SpoilerSelectSystem : MonoBehaviour
{
    //Arabaya eklenenler dizi olarak atanıyor. Arabada kaç tane rüzgarlık varsa burda ona göre bir şey değiştirmeden aktarılacak.
    public GameObject[] Spoilers;
    //Arabanın rüzgarlık özellliğini hangi rüzgarlık scriptine kaydedecektir.
    public string SpoilerString;
    /// <summary>
    /// Index of the shown spoiler, 0 to 6. A value outside that range activates nothing and leaves
    /// the last shown spoiler as it was.
    /// </summary>
    private int SpoilerBody;
    //true olduğu zaman belirlenen alacağı rüzgalık 0 olacak.
    public bool ResetSpoiler;

    /// <summary>
    /// Reloads the saved index. Other methods call it again to pull the stored value back into the
    /// field.
    /// </summary>
    void Start()
    {
        ///<summary>
        ///PlayerPrefs.GetInt arabanın hangi rüzgarlık özelliğine sahip olmasını belirler.
        /// </summary>

        SpoilerBody = PlayerPrefs.GetInt(SpoilerString);
    }

    /// <summary>
    /// Runs every frame, so the chosen spoiler follows the stored index without a separate refresh
    /// call.
    /// </summary>
    void Update()
    {
        ///<summary>
        ///Verilen kırmızı alan sorgusu true ise verilen alacağı rüzgarlık 0 olur.
        /// </summary>

        if (ResetSpoiler == true)
        {
            // While ResetSpoiler stays true, the stored index is forced to 0 on every frame, so
            // any choice made meanwhile is overwritten on the next frame.
            PlayerPrefs.SetInt(SpoilerString, 0);
            // Re-reads the key right after the write so SpoilerBody becomes 0 in the same frame.
            Start();
        }
        ///<summary>
        ///SpoilerSelect arabanın rüzgarlığının hangi özellliğe sahip olmasını istediğimiz belirlediğimiz yer.
        /// </summary>
        SpoilerSelect();
    }
    ///<summary>
    ///7 koşul var 7 rüzgarlık olduğu için.
    /// </summary>
    void SpoilerSelect()
    {
        // Each branch turns one spoiler on and all the others off, so the Spoilers array needs at
        // least seven elements or these lines throw.
        if (SpoilerBody == 0)
        {
            Spoilers[0].SetActive(true);
            // Each of these calls reloads SpoilerBody from player preferences, so the field always
            // matches the stored key before the next branch test.
            Start();

            Spoilers[1].SetActive(false);
            Start();

            Spoilers[2].SetActive(false);
            Start();

            Spoilers[3].SetActive(false);
            Start();

            Spoilers[4].SetActive(false);
            Start();

            Spoilers[5].SetActive(false);
            Start();

            Spoilers[6].SetActive(false);
            Start();
        }

        
        if (SpoilerBody == 1)
        {
            Spoilers[0].SetActive(false);
            Start();

            Spoilers[1].SetActive(true);
            Start();

            Spoilers[2].SetActive(false);
            Start();

            Spoilers[3].SetActive(false);
            Start();

            Spoilers[4].SetActive(false);
            Start();

            Spoilers[5].SetActive(false);
            Start();

            Spoilers[6].SetActive(false);
            Start();
        }

        
        if (SpoilerBody == 2)
        {
            Spoilers[0].SetActive(false);
            Start();

            Spoilers[1].SetActive(false);
            Start();

            Spoilers[2].SetActive(true);
            Start();

            Spoilers[3].SetActive(false);
            Start();

            Spoilers[4].SetActive(false);
            Start();

            Spoilers[5].SetActive(false);
            Start();

            Spoilers[6].SetActive(false);
            Start();
        }

        
        if (SpoilerBody == 3)
        {
            Spoilers[0].SetActive(false);
            Start();

            Spoilers[1].SetActive(false);
            Start();

            Spoilers[2].SetActive(false);
            Start();

            Spoilers[3].SetActive(true);
            Start();

            Spoilers[4].SetActive(false);
            Start();

            Spoilers[5].SetActive(false);
            Start();

            Spoilers[6].SetActive(false);
            Start();
        }

        
        if (SpoilerBody == 4)
        {
            Spoilers[0].SetActive(false);
            Start();

            Spoilers[1].SetActive(false);
            Start();

            Spoilers[2].SetActive(false);
            Start();

            Spoilers[3].SetActive(false);
            Start();

            Spoilers[4].SetActive(true);
            Start();

            Spoilers[5].SetActive(false);
            Start();

            Spoilers[6].SetActive(false);
            Start();
        }

        
        if (SpoilerBody == 5)
        {
            Spoilers[0].SetActive(false);
            Start();

            Spoilers[1].SetActive(false);
            Start();

            Spoilers[2].SetActive(false);
            Start();

            Spoilers[3].SetActive(false);
            Start();

            Spoilers[4].SetActive(false);
            Start();

            Spoilers[5].SetActive(true);
            Start();

            Spoilers[6].SetActive(false);
            Start();
        }

        
        if (SpoilerBody == 6)
        {
            Spoilers[0].SetActive(false);
            Start();

            Spoilers[1].SetActive(false);
            Start();

            Spoilers[2].SetActive(false);
            Start();

            Spoilers[3].SetActive(false);
            Start();

            Spoilers[4].SetActive(false);
            Start();

            Spoilers[5].SetActive(false);
            Start();

            Spoilers[6].SetActive(true);
            Start();
        }
    }
    /// <summary>
    /// Writes the current index under SpoilerString. Nothing here calls PlayerPrefs.Save, so
    /// persistence relies on Unity's own flush.
    /// </summary>
    void Kaydet()
    {
        ///<summary>
        ///SpoilerString hangi rüzgarlık özelliğine sahip olduğunu belirler
        ///SpoilerBody kaçıncı rüzgarlık özelliğine sahip olduğunu belirler
        /// </summary>

        PlayerPrefs.SetInt(SpoilerString, SpoilerBody);
    }
    
    //Bu şekildeki bütün methodlar stringler sadece birbirlerinden farkları 0'dan sonraki sayı.
    ///<summary>
    ///public bir methodtur
    ///SpoilerBody public methodu tetiklendiği zaman spoilerbody dediğimiz altında geçen sayıyı alır ve kaydet methodu tetiklenir.
    ///Bütün SpoilerBody dediğimiz yerlerde bu var.
    /// </summary>

    public void SpoilerBody0()
    {
        // The field changes at once, and the matching spoiler is shown on the next Update.
        SpoilerBody = 0;
        Kaydet();
    }

    public void SpoilerBody1()
    {
        SpoilerBody = 1;
        Kaydet();
    }
    public void SpoilerBody2()
    {
        SpoilerBody = 2;
        Kaydet();
    }

    public void SpoilerBody3()
    {
        SpoilerBody = 3;
        Kaydet();
    }

    public void SpoilerBody4()
    {
        SpoilerBody = 4;
        Kaydet();
    }

    public void SpoilerBody5()
    {
        SpoilerBody = 5;
        Kaydet();
    }

    public void SpoilerBody6()
    {
        SpoilerBody = 6;
        Kaydet();
    }

    }
