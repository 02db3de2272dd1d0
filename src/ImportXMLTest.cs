/*
 * Loads level definitions from the InfomationLevelTest text resource into infomationlevel, one
 * InfoLevel per child of the InfomationLevels node. Awake first takes shared prefab and setting
 * references from InfoOfEndless, then ReadXML parses the resource and starts trunggian. That
 * coroutine runs in two passes. Before its 0.1 s wait it creates empty Basic, Meteorite and BOSSEX
 * entries and stores per-level counts. After the wait it fills each entry from attributes of the
 * matching XML child and tallies difficulties. ImPortXML works on the result afterwards, so it
 * depends on the listInfo and count arrays that the first pass sets.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
public class ImportXMLTest : MonoBehaviour
{
    /// <summary>
    /// Supplies waveBoss, chicken, meteorites, Bosss, typeMoveEnemy and countenemy in Awake; it
    /// must be assigned in the Inspector, or Awake throws before ReadXML is reached.
    /// </summary>
    public ImportXMLParent InfoOfEndless;
    /// <summary>
    /// The sized initializers on this field and the next two are replaced in Awake by the arrays
    /// held by InfoOfEndless, so both components then refer to the same array objects.
    /// </summary>
    public WaveBoss[] waveBoss = new WaveBoss[15];
    public GameObject[] chicken = new GameObject[1];
    public GameObject[] meteorites = new GameObject[4];
    public GameObject[] Bosss;
    /// <summary>
    /// Filled by trunggian with one entry per level node, in document order; index i here matches
    /// index i in listInfo and in the per-level count arrays.
    /// </summary>
    public InfoLevel[] infomationlevel;
    public Font font;
    GameObject title;
    public AudioSource Ready;
    public AudioSource Go;
    [Header("Nguyen lieu cho mot wave hoac Level")]
    public GameObject parentLV;
    public GameObject parentWave;
    public GameObject Title;
    public GameObject Taoga;
    public GameObject TaoThienthach;
    /// <summary>
    /// Tally of Basic entries per Difficulty across all levels: index k counts entries whose
    /// Difficulty equals k, so only values 0 to 10 are counted. It is not reset before parsing, so
    /// a second ReadXML call adds to the earlier totals.
    /// </summary>
    public int[] capdoga = new int[11];
    /// <summary>
    /// Same tally for Meteorite entries, indexed by Difficulty 0 to 10.
    /// </summary>
    public int[] capdothienthach = new int[11];
    /// <summary>
    /// Same tally for BOSSEX entries, indexed by Difficulty 0 to 10.
    /// </summary>
    public int[] capdoBoss = new int[11];
    public int[] capdo = new int[11];
    /// <summary>
    /// Number of Basic entries in level i, set in the first pass. It is the loop bound both when
    /// filling entries and when renumbering in ImPortXML; there is one slot per level, 200 slots in
    /// all.
    /// </summary>
    public int[] soluongbasic = new int[200];
    /// <summary>
    /// Number of Meteorite entries in level i, used the same way as soluongbasic.
    /// </summary>
    public int[] soluongmeterite = new int[200];
    /// <summary>
    /// Number of BOSSEX entries in level i, used the same way as soluongbasic.
    /// </summary>
    public int[] soluongBoss = new int[200];
    /// <summary>
    /// Total entries of level i: the Basic, Meteorite and BOSSEX counts added together, with 60
    /// slots.
    /// </summary>
    public int[] countWaveEachLV = new int[60];
    /// <summary>
    /// Replaced in Awake by InfoOfEndless.countenemy, like the arrays above.
    /// </summary>
    public Count[] countenemy = new Count[40];
    /// <summary>
    /// Child nodes of InfomationLevels, kept after parsing so ImPortXML iterates the same levels;
    /// null until the first line of trunggian runs.
    /// </summary>
    XmlNodeList listInfo;
    public GameObject[] typeMoveEnemy;
    /// <summary>
    /// Parsed document, created in ReadXML and walked by trunggian.
    /// </summary>
    XmlDocument xmlDoc;
    /// <summary>
    /// Unity calls Awake once when the component loads. The shared references are copied before
    /// parsing, and the first parsing pass finishes inside this call, but entry values arrive only
    /// after the coroutine's wait.
    /// </summary>
    void Awake()
    {
        waveBoss = InfoOfEndless.waveBoss;
        chicken = InfoOfEndless.chicken;
        meteorites = InfoOfEndless.meteorites;
        Bosss = InfoOfEndless.Bosss;
        typeMoveEnemy = InfoOfEndless.typeMoveEnemy;
        countenemy = InfoOfEndless.countenemy;
        ReadXML();
    }
    /// <summary>
    /// Loads and parses the resource synchronously, then hands the tree walk to trunggian.
    /// StartCoroutine runs the coroutine up to its first yield immediately. So infomationlevel and
    /// the count arrays are set when this returns, but the entry fields still hold defaults.
    /// </summary>
    public void ReadXML()
    {
        // Resources.Load looks for InfomationLevelTest under a Resources folder; if it is missing
        // or not a TextAsset, infoXMLLevel is null and reading .text below throws.
        TextAsset infoXMLLevel = Resources.Load("InfomationLevelTest") as TextAsset;

        xmlDoc = new XmlDocument();
        // With no resolver, Load does not fetch external DTDs or entities that the text refers to.
        xmlDoc.XmlResolver = null;

        // Malformed XML throws XmlException here, and the coroutine is then never started.
        xmlDoc.Load(new StringReader(infoXMLLevel.text));
      
        StartCoroutine(trunggian());
    }
    /// <summary>
    /// Builds infomationlevel from listInfo. Pass one allocates entries and counts them; after
    /// yielding, pass two reads every attribute and updates the difficulty tallies. If an element
    /// or attribute is missing, its lookup returns null and the next member access throws, which
    /// ends the coroutine with the remaining entries unfilled.
    /// </summary>
    IEnumerator trunggian() {
        // Index 1 picks the second top-level node, which is the root element when exactly one
        // node, such as the XML declaration, comes before it.
        listInfo = xmlDoc.ChildNodes[1].SelectSingleNode("InfomationLevels").ChildNodes;
     
        // Every child node of InfomationLevels, comment nodes included, gets an InfoLevel slot, so
        // indexes stay aligned with listInfo.
        infomationlevel = new InfoLevel[listInfo.Count];
        for (int i = 0; i < listInfo.Count; i++)
        {
            infomationlevel[i] = new InfoLevel();
        }
        // This pass only creates lists and default entries, so each list length equals the number
        // of child nodes under its section; no attribute is read until after the wait.
        for (int i = 0; i < listInfo.Count; i++)
        {
            XmlNode thuoctinhbasics = listInfo[i].SelectSingleNode("Basics");
            // A level without a Basics node gets no new list here; the same holds for Meteorites
            // and Bosses below.
            if (thuoctinhbasics != null)
            {
                infomationlevel[i].basic = new List<Basic>();
                for (int j = 0; j < thuoctinhbasics.ChildNodes.Count; j++)
                {

                    Basic addbasic = new Basic();

                    infomationlevel[i].basic.Add(addbasic);
                }
            }

            XmlNode thuoctinhMeterites = listInfo[i].SelectSingleNode("Meteorites");
            if (thuoctinhMeterites != null)
            {
                infomationlevel[i].meteorite = new List<Meteorite>();
                for (int j = 0; j < thuoctinhMeterites.ChildNodes.Count; j++)
                {

                    Meteorite newMeteorite = new Meteorite();

                    infomationlevel[i].meteorite.Add(newMeteorite);
                }
            }
            XmlNode thuoctinhbosss = listInfo[i].SelectSingleNode("Bosses");
            if (thuoctinhbosss != null)
            {
                infomationlevel[i].Boss = new List<BOSSEX>();
                for (int j = 0; j < thuoctinhbosss.ChildNodes.Count; j++)
                {

                    BOSSEX newBoss = new BOSSEX();

                    infomationlevel[i].Boss.Add(newBoss);
                }
            }
           
        }
        // Caches the list sizes per level for the second pass and for ImPortXML. For example, a
        // level with 3 Basics children, 1 Meteorites child and 1 Bosses child gets counts of 3, 1
        // and 1, and a countWaveEachLV of 5.
        for (int i = 0; i < listInfo.Count; i++)
        {
            soluongbasic[i] = infomationlevel[i].basic.Count;
            soluongmeterite[i] = infomationlevel[i].meteorite.Count;
            soluongBoss[i] = infomationlevel[i].Boss.Count;
            countWaveEachLV[i] = infomationlevel[i].basic.Count + infomationlevel[i].meteorite.Count + infomationlevel[i].Boss.Count;
        }
        // Execution stops here and resumes about 0.1 s of scaled game time later; with
        // Time.timeScale at 0 it does not resume. Code that reads the entries in the same frame as
        // ReadXML sees only default values.
        yield return new WaitForSeconds(0.1f);
        // The file writes decimals with a dot, so it is read in the invariant culture, not the device's.
        System.Globalization.CultureInfo vanhoa = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        // Second pass: for each level it fills the Basic, then Meteorite, then BOSSEX entries.
        // Each value is found by walking from listInfo[i] to the section node, its j-th child and
        // a named sub-element, then reading one attribute.
        for (int i = 0; i < listInfo.Count; i++)
        {
            // A Basic child must contain Thongsocoban, FindAndKill, Veloboom, Mutibullet,
            // Setdanduoi and Mypresent elements carrying every attribute read below.
            for (int j = 0; j < soluongbasic[i]; j++)
            {
                // int.Parse accepts only integer text, so a value such as 1.5 throws
                // FormatException.
                infomationlevel[i].basic[j].ID = int.Parse(listInfo[i]
                            .SelectSingleNode("Basics")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["ID"].Value);

                // Difficulty must be read before the tally loop below, which compares against it.
                infomationlevel[i].basic[j].Difficulty = int.Parse(listInfo[i]
                            .SelectSingleNode("Basics")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Difficulty"].Value);
                // Adds one to capdoga at the entry's Difficulty: Difficulty 3 increments
                // capdoga[3], while 11 or -1 matches no k and is not counted.
                for (int k = 0; k < 11; k++)
                {
                    if (infomationlevel[i].basic[j].Difficulty == k)
                    {
                        capdoga[k]++;
                    }
                }

                // Name is copied as raw attribute text with no parsing.
                infomationlevel[i].basic[j].Name = listInfo[i]
                            .SelectSingleNode("Basics")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Name"].Value;
                infomationlevel[i].basic[j].health = int.Parse(listInfo[i]
                            .SelectSingleNode("Basics")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Health"].Value);
                infomationlevel[i].basic[j].score = int.Parse(listInfo[i]
                           .SelectSingleNode("Basics")
                           .ChildNodes[j]
                           .SelectSingleNode("Thongsocoban")
                           .Attributes["Score"].Value);

                infomationlevel[i].basic[j].scale = float.Parse(listInfo[i]
                           .SelectSingleNode("Basics")
                           .ChildNodes[j]
                           .SelectSingleNode("Thongsocoban")
                           .Attributes["Scale"].Value);
                infomationlevel[i].basic[j].TypeOfWave = int.Parse(listInfo[i]
                           .SelectSingleNode("Basics")
                           .ChildNodes[j]
                           .SelectSingleNode("Thongsocoban")
                           .Attributes["TypeOfWave"].Value);
                infomationlevel[i].basic[j].TIME = float.Parse(listInfo[i]
                           .SelectSingleNode("Basics")
                           .ChildNodes[j]
                           .SelectSingleNode("Thongsocoban")
                           .Attributes["TIME"].Value);

                // TypeDanduoi comes from the Thongsocoban element but is stored in
                // findAndKill.isdanduoi. findAndKill, veloboom, mutibullet and Setdanduoi are
                // written through rather than created here, so they must already exist on each
                // Basic.
                infomationlevel[i].basic[j].findAndKill.isdanduoi = int.Parse(listInfo[i]
                  .SelectSingleNode("Basics")
                  .ChildNodes[j]
                  .SelectSingleNode("Thongsocoban")
                  .Attributes["TypeDanduoi"].Value);

                // Flags are stored as integers: 0 gives false and any other value, such as 1 or
                // -1, gives true. The same rule applies to Isnhim, isFindPlayer, Israndom, Isall
                // and IsRock.
                int trung = int.Parse(listInfo[i]
                 .SelectSingleNode("Basics")
                 .ChildNodes[j]
                 .SelectSingleNode("Thongsocoban")
                 .Attributes["IsTrung"].Value);
                if (trung == 0)
                {
                    infomationlevel[i].basic[j].istrung = false;
                }
                else { infomationlevel[i].basic[j].istrung = true; }

                // HealthOfEgg is read whether or not IsTrung is set, so the attribute must be
                // present on every Basic.
                infomationlevel[i].basic[j].healthOfEgg = int.Parse(listInfo[i]
                            .SelectSingleNode("Basics")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["HealthOfEgg"].Value);

                int nhim = int.Parse(listInfo[i]
                 .SelectSingleNode("Basics")
                 .ChildNodes[j]
                 .SelectSingleNode("Thongsocoban")
                 .Attributes["Isnhim"].Value);
                if (nhim == 0)
                {
                    infomationlevel[i].basic[j].isnhim = false;
                }
                else { infomationlevel[i].basic[j].isnhim = true; }
                // Soluonggai is likewise read regardless of Isnhim.
                infomationlevel[i].basic[j].soluonggai = int.Parse(listInfo[i]
                            .SelectSingleNode("Basics")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Soluonggai"].Value);
                infomationlevel[i].basic[j].soluongType30 = int.Parse(listInfo[i]
                         .SelectSingleNode("Basics")
                         .ChildNodes[j]
                         .SelectSingleNode("Thongsocoban")
                         .Attributes["SoluongType30"].Value);
                // From here, values come from the FindAndKill element instead of Thongsocoban.
                int check = int.Parse(listInfo[i]
                 .SelectSingleNode("Basics")
                 .ChildNodes[j]
                 .SelectSingleNode("FindAndKill")
                 .Attributes["isFindPlayer"].Value);
                if (check == 0)
                {
                    infomationlevel[i].basic[j].findAndKill.isfindPlayer = false;
                }
                else { infomationlevel[i].basic[j].findAndKill.isfindPlayer = true; }
                infomationlevel[i].basic[j].findAndKill.typeOfFindPlayer = int.Parse(listInfo[i]
                            .SelectSingleNode("Basics")
                            .ChildNodes[j]
                            .SelectSingleNode("FindAndKill")
                            .Attributes["TypeOfFindPlayer"].Value);
                infomationlevel[i].basic[j].findAndKill.timespace = float.Parse(listInfo[i]
                          .SelectSingleNode("Basics")
                          .ChildNodes[j]
                          .SelectSingleNode("FindAndKill")
                          .Attributes["TimeSpace"].Value);
                infomationlevel[i].basic[j].findAndKill.waitForFly = float.Parse(listInfo[i]
                           .SelectSingleNode("Basics")
                           .ChildNodes[j]
                           .SelectSingleNode("FindAndKill")
                           .Attributes["WaitForFly"].Value);
                infomationlevel[i].basic[j].findAndKill.timeBegin = float.Parse(listInfo[i]
                            .SelectSingleNode("Basics")
                            .ChildNodes[j]
                            .SelectSingleNode("FindAndKill")
                           .Attributes["TimeBegin"].Value);
                // The Veloboom element supplies one speed, two flags and four floats.
                infomationlevel[i].basic[j].veloboom.speed = float.Parse(listInfo[i]
                              .SelectSingleNode("Basics")
                              .ChildNodes[j]
                              .SelectSingleNode("Veloboom")
                              .Attributes["Speed"].Value);
                int velocheck = int.Parse(listInfo[i]
                                .SelectSingleNode("Basics")
                                .ChildNodes[j]
                                .SelectSingleNode("Veloboom")
                                .Attributes["Israndom"].Value);
                if (velocheck == 0)
                {
                    infomationlevel[i].basic[j].veloboom.israndom = false;
                }
                else { infomationlevel[i].basic[j].veloboom.israndom = true; }
                int velocheck1 = int.Parse(listInfo[i]
                                .SelectSingleNode("Basics")
                                .ChildNodes[j]
                                .SelectSingleNode("Veloboom")
                                .Attributes["Isall"].Value);
                if (velocheck1 == 0)
                {
                    infomationlevel[i].basic[j].veloboom.isall = false;
                }
                else { infomationlevel[i].basic[j].veloboom.isall = true; }
                infomationlevel[i].basic[j].veloboom.min = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Veloboom")
                        .Attributes["Min"].Value);
                infomationlevel[i].basic[j].veloboom.max = float.Parse(listInfo[i]
                       .SelectSingleNode("Basics")
                       .ChildNodes[j]
                       .SelectSingleNode("Veloboom")
                       .Attributes["Max"].Value);
                infomationlevel[i].basic[j].veloboom.delay = float.Parse(listInfo[i]
                       .SelectSingleNode("Basics")
                       .ChildNodes[j]
                       .SelectSingleNode("Veloboom")
                       .Attributes["Delay"].Value);
                infomationlevel[i].basic[j].veloboom.fireRate = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Veloboom")
                        .Attributes["FireRate"].Value);
                // The Mutibullet element supplies bulletnum, bulletSpeed, wayNum and giancach.
                infomationlevel[i].basic[j].mutibullet.bulletnum = int.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mutibullet")
                        .Attributes["Bulletnum"].Value);
                infomationlevel[i].basic[j].mutibullet.bulletSpeed = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mutibullet")
                        .Attributes["BulletSpeed"].Value);
                infomationlevel[i].basic[j].mutibullet.wayNum = int.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mutibullet")
                        .Attributes["WayNum"].Value);
                infomationlevel[i].basic[j].mutibullet.giancach = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mutibullet")
                        .Attributes["GianCach"].Value);
                // Setdanduoi element values go to the underscore-prefixed fields.
                infomationlevel[i].basic[j].Setdanduoi._BulletNum = int.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Setdanduoi")
                        .Attributes["BulletNum"].Value);
                infomationlevel[i].basic[j].Setdanduoi._BulletSpeed = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Setdanduoi")
                        .Attributes["BulletSpeed"].Value);
                infomationlevel[i].basic[j].Setdanduoi._AccelerationSpeed = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Setdanduoi")
                        .Attributes["AccelerationSpeed"].Value);
                infomationlevel[i].basic[j].Setdanduoi._AutoReleaseTime = float.Parse(listInfo[i]
                      .SelectSingleNode("Basics")
                      .ChildNodes[j]
                      .SelectSingleNode("Setdanduoi")
                      .Attributes["AutoReleaseTime"].Value);
                infomationlevel[i].basic[j].Setdanduoi._BetweenDelay = float.Parse(listInfo[i]
                      .SelectSingleNode("Basics")
                      .ChildNodes[j]
                      .SelectSingleNode("Setdanduoi")
                      .Attributes["BetweenDelay"].Value);
                // Attributes q0 to q8 go to mypresent slots 0 to 8, so mypresent must already hold
                // at least nine elements.
                infomationlevel[i].basic[j].mypresent[0] = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q0"].Value);
                infomationlevel[i].basic[j].mypresent[1] = float.Parse(listInfo[i]
                       .SelectSingleNode("Basics")
                       .ChildNodes[j]
                       .SelectSingleNode("Mypresent")
                       .Attributes["q1"].Value);
                infomationlevel[i].basic[j].mypresent[2] = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q2"].Value);
                infomationlevel[i].basic[j].mypresent[3] = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q3"].Value);
                infomationlevel[i].basic[j].mypresent[4] = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q4"].Value);
                infomationlevel[i].basic[j].mypresent[5] = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q5"].Value);
                infomationlevel[i].basic[j].mypresent[6] = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q6"].Value);
                infomationlevel[i].basic[j].mypresent[7] = float.Parse(listInfo[i]
                      .SelectSingleNode("Basics")
                      .ChildNodes[j]
                      .SelectSingleNode("Mypresent")
                      .Attributes["q7"].Value);
                infomationlevel[i].basic[j].mypresent[8] = float.Parse(listInfo[i]
                    .SelectSingleNode("Basics")
                    .ChildNodes[j]
                    .SelectSingleNode("Mypresent")
                    .Attributes["q8"].Value);
                // XacSuatRaQua is read from the same Mypresent element as q0 to q8.
                infomationlevel[i].basic[j].xacSuatRaQua = float.Parse(listInfo[i]
                        .SelectSingleNode("Basics")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["XacSuatRaQua"].Value);
            }
    
            // Meteorite entries read only Thongsocoban, Veloboom and Mypresent. Their Thongsocoban
            // carries IsRock, TimeOnturn, FireRate, Speedx, Speedy, Kmin and Kmax in place of the
            // Basic-only attributes.
            for (int j = 0; j < soluongmeterite[i]; j++)
            {
                infomationlevel[i].meteorite[j].ID = int.Parse(listInfo[i]
                         .SelectSingleNode("Meteorites")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["ID"].Value);

                infomationlevel[i].meteorite[j].Difficulty = int.Parse(listInfo[i]
                         .SelectSingleNode("Meteorites")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Difficulty"].Value);
                // Meteorite difficulty tally, same rule as capdoga: only 0 to 10 is counted.
                for (int k = 0; k < 11; k++)
                {
                    if (infomationlevel[i].meteorite[j].Difficulty == k)
                    {
                        capdothienthach[k]++;
                    }
                }

                infomationlevel[i].meteorite[j].Name = listInfo[i]
                         .SelectSingleNode("Meteorites")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Name"].Value;
                infomationlevel[i].meteorite[j].health = int.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Health"].Value);
                infomationlevel[i].meteorite[j].score = int.Parse(listInfo[i]
                       .SelectSingleNode("Meteorites")
                           .ChildNodes[j]
                           .SelectSingleNode("Thongsocoban")
                           .Attributes["Score"].Value);
                infomationlevel[i].meteorite[j].scale = float.Parse(listInfo[i]
                            .SelectSingleNode("Meteorites")
                             .ChildNodes[j]
                             .SelectSingleNode("Thongsocoban")
                             .Attributes["Scale"].Value);

                // IsRock follows the same 0-is-false rule.
                int check = int.Parse(listInfo[i]
                            .SelectSingleNode("Meteorites")
                             .ChildNodes[j]
                             .SelectSingleNode("Thongsocoban")
                             .Attributes["IsRock"].Value);

                if (check == 0)
                {
                    infomationlevel[i].meteorite[j].isRock = false;
                }
                else { infomationlevel[i].meteorite[j].isRock = true; }
                infomationlevel[i].meteorite[j].timeOnturn = float.Parse(listInfo[i]
                                    .SelectSingleNode("Meteorites")
                                     .ChildNodes[j]
                                     .SelectSingleNode("Thongsocoban")
                                     .Attributes["TimeOnturn"].Value);
                infomationlevel[i].meteorite[j].fireRate = float.Parse(listInfo[i]
                                    .SelectSingleNode("Meteorites")
                                     .ChildNodes[j]
                                     .SelectSingleNode("Thongsocoban")
                                     .Attributes["FireRate"].Value);
                infomationlevel[i].meteorite[j].speedx = float.Parse(listInfo[i]
                                    .SelectSingleNode("Meteorites")
                                     .ChildNodes[j]
                                     .SelectSingleNode("Thongsocoban")
                                     .Attributes["Speedx"].Value);
                infomationlevel[i].meteorite[j].speedy = float.Parse(listInfo[i]
                                    .SelectSingleNode("Meteorites")
                                     .ChildNodes[j]
                                     .SelectSingleNode("Thongsocoban")
                                     .Attributes["Speedy"].Value);
                infomationlevel[i].meteorite[j].kmin = float.Parse(listInfo[i]
                               .SelectSingleNode("Meteorites")
                                .ChildNodes[j]
                                .SelectSingleNode("Thongsocoban")
                                .Attributes["Kmin"].Value);
                infomationlevel[i].meteorite[j].kmax = float.Parse(listInfo[i]
                                .SelectSingleNode("Meteorites")
                                 .ChildNodes[j]
                                 .SelectSingleNode("Thongsocoban")
                                 .Attributes["Kmax"].Value);
                // The meteorite's veloboom must already exist, since it is written through here as
                // for Basic.
                infomationlevel[i].meteorite[j].veloboom.speed = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Veloboom")
                        .Attributes["Speed"].Value);
                int velocheck = int.Parse(listInfo[i]
                                .SelectSingleNode("Meteorites")
                                .ChildNodes[j]
                                .SelectSingleNode("Veloboom")
                                .Attributes["Israndom"].Value);
                if (velocheck == 0)
                {
                    infomationlevel[i].meteorite[j].veloboom.israndom = false;
                }
                else { infomationlevel[i].meteorite[j].veloboom.israndom = true; }
                int velocheck1 = int.Parse(listInfo[i]
                                .SelectSingleNode("Meteorites")
                                .ChildNodes[j]
                                .SelectSingleNode("Veloboom")
                                .Attributes["Isall"].Value);
                if (velocheck1 == 0)
                {
                    infomationlevel[i].meteorite[j].veloboom.isall = false;
                }
                else { infomationlevel[i].meteorite[j].veloboom.isall = true; }
                infomationlevel[i].meteorite[j].veloboom.min = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Veloboom")
                        .Attributes["Min"].Value);
                infomationlevel[i].meteorite[j].veloboom.max = float.Parse(listInfo[i]
                       .SelectSingleNode("Meteorites")
                       .ChildNodes[j]
                       .SelectSingleNode("Veloboom")
                       .Attributes["Max"].Value);
                infomationlevel[i].meteorite[j].veloboom.delay = float.Parse(listInfo[i]
                       .SelectSingleNode("Meteorites")
                       .ChildNodes[j]
                       .SelectSingleNode("Veloboom")
                       .Attributes["Delay"].Value);
                infomationlevel[i].meteorite[j].veloboom.fireRate = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Veloboom")
                        .Attributes["FireRate"].Value);

                // Same q0 to q8 layout as for Basic; mypresent needs nine slots.
                infomationlevel[i].meteorite[j].mypresent[0] = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q0"].Value);
                infomationlevel[i].meteorite[j].mypresent[1] = float.Parse(listInfo[i]
                       .SelectSingleNode("Meteorites")
                       .ChildNodes[j]
                       .SelectSingleNode("Mypresent")
                       .Attributes["q1"].Value);
                infomationlevel[i].meteorite[j].mypresent[2] = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q2"].Value);
                infomationlevel[i].meteorite[j].mypresent[3] = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q3"].Value);
                infomationlevel[i].meteorite[j].mypresent[4] = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q4"].Value);
                infomationlevel[i].meteorite[j].mypresent[5] = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q5"].Value);
                infomationlevel[i].meteorite[j].mypresent[6] = float.Parse(listInfo[i]
                        .SelectSingleNode("Meteorites")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q6"].Value);
                infomationlevel[i].meteorite[j].mypresent[7] = float.Parse(listInfo[i]
                      .SelectSingleNode("Meteorites")
                      .ChildNodes[j]
                      .SelectSingleNode("Mypresent")
                      .Attributes["q7"].Value);
                infomationlevel[i].meteorite[j].mypresent[8] = float.Parse(listInfo[i]
                    .SelectSingleNode("Meteorites")
                    .ChildNodes[j]
                    .SelectSingleNode("Mypresent")
                    .Attributes["q8"].Value);
                infomationlevel[i].meteorite[j].xacSuatRaQua = float.Parse(listInfo[i]
                      .SelectSingleNode("Meteorites")
                      .ChildNodes[j]
                      .SelectSingleNode("Mypresent")
                      .Attributes["XacSuatRaQua"].Value);
            }
            // BOSSEX entries read only Thongsocoban and Mypresent.
            for (int j = 0; j < soluongBoss[i]; j++)
            {
                infomationlevel[i].Boss[j].ID = int.Parse(listInfo[i]
                         .SelectSingleNode("Bosses")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["ID"].Value);

                infomationlevel[i].Boss[j].Difficulty = int.Parse(listInfo[i]
                         .SelectSingleNode("Bosses")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Difficulty"].Value);
                // Boss difficulty tally, same rule as capdoga.
                for (int k = 0; k < 11; k++)
                {
                    if (infomationlevel[i].Boss[j].Difficulty == k)
                    {
                        capdoBoss[k]++;
                    }
                }

                infomationlevel[i].Boss[j].Name = listInfo[i]
                         .SelectSingleNode("Bosses")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Name"].Value;
                infomationlevel[i].Boss[j].health = int.Parse(listInfo[i]
                        .SelectSingleNode("Bosses")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["Health"].Value);
                // The capdo field is filled from the attribute named Elements.
                infomationlevel[i].Boss[j].capdo = int.Parse(listInfo[i]
                       .SelectSingleNode("Bosses")
                           .ChildNodes[j]
                           .SelectSingleNode("Thongsocoban")
                           .Attributes["Elements"].Value);
                infomationlevel[i].Boss[j].score = int.Parse(listInfo[i]
                       .SelectSingleNode("Bosses")
                           .ChildNodes[j]
                           .SelectSingleNode("Thongsocoban")
                           .Attributes["Score"].Value);
                infomationlevel[i].Boss[j].scale = float.Parse(listInfo[i]
                            .SelectSingleNode("Bosses")
                             .ChildNodes[j]
                             .SelectSingleNode("Thongsocoban")
                             .Attributes["Scale"].Value);
                infomationlevel[i].Boss[j].TypeOfWave = int.Parse(listInfo[i]
                           .SelectSingleNode("Bosses")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["TypeOfWave"].Value);
                // ID_BOSS is a separate attribute from ID, read as an integer.
                infomationlevel[i].Boss[j].ID_BOSS = int.Parse(listInfo[i]
                           .SelectSingleNode("Bosses")
                            .ChildNodes[j]
                            .SelectSingleNode("Thongsocoban")
                            .Attributes["ID_BOSS"].Value);

                // Same q0 to q8 layout as for Basic and Meteorite.
                infomationlevel[i].Boss[j].mypresent[0] = float.Parse(listInfo[i]
                      .SelectSingleNode("Bosses")
                      .ChildNodes[j]
                      .SelectSingleNode("Mypresent")
                      .Attributes["q0"].Value);
                infomationlevel[i].Boss[j].mypresent[1] = float.Parse(listInfo[i]
                       .SelectSingleNode("Bosses")
                       .ChildNodes[j]
                       .SelectSingleNode("Mypresent")
                       .Attributes["q1"].Value);
                infomationlevel[i].Boss[j].mypresent[2] = float.Parse(listInfo[i]
                        .SelectSingleNode("Bosses")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q2"].Value);
                infomationlevel[i].Boss[j].mypresent[3] = float.Parse(listInfo[i]
                        .SelectSingleNode("Bosses")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q3"].Value);
                infomationlevel[i].Boss[j].mypresent[4] = float.Parse(listInfo[i]
                        .SelectSingleNode("Bosses")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q4"].Value);
                infomationlevel[i].Boss[j].mypresent[5] = float.Parse(listInfo[i]
                        .SelectSingleNode("Bosses")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q5"].Value);
                infomationlevel[i].Boss[j].mypresent[6] = float.Parse(listInfo[i]
                        .SelectSingleNode("Bosses")
                        .ChildNodes[j]
                        .SelectSingleNode("Mypresent")
                        .Attributes["q6"].Value);
                infomationlevel[i].Boss[j].mypresent[7] = float.Parse(listInfo[i]
                      .SelectSingleNode("Bosses")
                      .ChildNodes[j]
                      .SelectSingleNode("Mypresent")
                      .Attributes["q7"].Value);
                infomationlevel[i].Boss[j].mypresent[8] = float.Parse(listInfo[i]
                    .SelectSingleNode("Bosses")
                    .ChildNodes[j]
                    .SelectSingleNode("Mypresent")
                    .Attributes["q8"].Value);
                infomationlevel[i].Boss[j].xacSuatRaQua = float.Parse(listInfo[i]
                      .SelectSingleNode("Bosses")
                      .ChildNodes[j]
                      .SelectSingleNode("Mypresent")
                      .Attributes["XacSuatRaQua"].Value);
            }
        }
        // Restores the culture saved in vanhoa; this line is reached only after every level has
        // been parsed.
        System.Globalization.CultureInfo.CurrentCulture = vanhoa;
    }
    /// <summary>
    /// Renumbers each entry's ID as its position within its level list, replacing the IDs read from
    /// XML; for example, the third Basic of a level gets ID 2. It needs listInfo and the count
    /// arrays from trunggian, or it throws on listInfo.
    /// </summary>
    public void ImPortXML()
    {
        // Uses the same level count as trunggian, so each index i has a matching infomationlevel
        // entry.
        for (int i = 0; i < listInfo.Count; i++)
        {
            for (int j = 0; j < soluongbasic[i]; j++)
            {
                infomationlevel[i].basic[j].ID = j;
            }

            for (int j = 0; j < soluongmeterite[i]; j++)
            {
                infomationlevel[i].meteorite[j].ID = j;
            }
            for (int j = 0; j < soluongBoss[i]; j++)
            {
                infomationlevel[i].Boss[j].ID = j;
            }

        }
    }
}
