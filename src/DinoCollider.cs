/*
 * Scores the dinosaur's collisions with city objects, people and animals, and tracks the level's
 * task goals. OnCollisionEnter hands each collision to CollionChecker, which picks branches by the
 * hit object's tag. A branch adds points and raises a per-category counter. While that counter is
 * still within the category's target, it also advances CityTaskScript's TargetCountDone and
 * updates the category's task label through CheckDataObj. Branches end in ForceObj, which retags
 * the object, pushes it with a short-lived Rigidbody, refreshes the damage text, saves the score
 * and, outside game mode 1, runs TargetCheck. TargetCheck compares every counter and the score
 * with CityTaskScript's targets and raises the static completion flag.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
/// <summary>
/// The instance publishes itself through the static myScript in Awake, so it can be reached as
/// DinoCollider.myScript without holding a reference.
/// </summary>
public class DinoCollider : MonoBehaviour
{
    #region Public Variables
    /// <summary>
    /// Set in Awake to the instance that woke last, and null until then.
    /// </summary>
    public static DinoCollider myScript = null;
    /// <summary>
    /// Each per-category counter starts at zero or its inspector value and only rises in this
    /// class. TargetCheck needs each one to reach the matching count on CityTaskScript.
    /// </summary>
    public int Count_Hydrant;
    public int Count_ElectroBox;
    /// <summary>
    /// Shared by all four tree tags (palm, big, tall and fat), which are measured against the
    /// single tree target.
    /// </summary>
    public int Count_Tree;
    /// <summary>
    /// Raised by both "MailBox" and "boat" hits, and both are measured against
    /// CityTaskScript.Count_Boats.
    /// </summary>
    public int Count_Boats;
    public int Count_HouserTrailer;
    public int Count_Vehicles;
    public int Count_Streetlight;
    public int Count_Solorpole;
    public int Count_People;
    public int Count_Dumpster;
    public int Count_Electricpole;
    public int Count_restaurant;
    
    public int Count_Busstation;
    public int Count_schoolStuff;
    public int Count_fan;
    public int Count_OilTankers;
    public int Count_Stag;
    public int Count_Zebra;
    public int Count_Sheep;

    public int Count_Prasaaurolophs;
    public int Count_Apatosaurus;
    public int Count_Bear;
    public int Count_Cow;
    public static int Count_AttackDinos;
    /// <summary>
    /// Running damage score. Every scoring branch adds its points here, ForceObj shows it and
    /// writes it to PlayerPrefs, and TargetCheck compares it with Count_damage.
    /// </summary>
    public int ScoreInGame;


    /// <summary>
    /// Raised by TargetCheck once every target is met. It is static, so it is read without a
    /// reference and outlives this component, and this class never sets it back to false.
    /// </summary>
    public static bool Is_LeveComplete;

    /// <summary>
    /// Shows "Damage   &lt;score&gt;" and is rewritten by ForceObj after every push.
    /// </summary>
    public UnityEngine.UI.Text Text_ScoreInGame;
    /// <summary>
    /// Prefab cloned at each person hit. BloodClone keeps only the latest clone.
    /// </summary>
    public GameObject BloodPart;
    protected GameObject BloodClone;
    public GameObject Sound_HumanSmash;
    public GameObject Sound_Finish;

    /// <summary>
    /// Its AudioSource plays on every push in ForceObj, whatever the tag.
    /// </summary>
    public GameObject Sound_Hits;
    public GameObject Sound_Human;
    /// <summary>
    /// Its AudioSource plays for vehicles, boats, bus stations and oil tankers.
    /// </summary>
    public GameObject Sound_Car;
    /// <summary>
    /// The tree branches pick index 0, 1 or 2 at random, so this needs at least three entries, each
    /// carrying an AudioSource whose clip is copied onto the tree.
    /// </summary>
    public GameObject[] Sound_Tree;
    #endregion

    #region Private Variables
    private string TempCheck;
    /// <summary>
    /// Static copy of the score at completion. It is cleared in Start and set by TargetCheck.
    /// </summary>
    public static int DamageScore;
    /// <summary>
    /// Label strings passed to CheckDataObj, one per category, all starting empty.
    /// </summary>
    string treeData = string.Empty;
    /// <summary>
    /// Filled by TargetCheck with the damage label's first text. Later updates then append the
    /// score to that text rather than to text that already holds an older score.
    /// </summary>
    string damageData = string.Empty;
    string HouseData = string.Empty;
    string DumpData = string.Empty;
    string peopleData = string.Empty;
    string ElectrcBoxdata = string.Empty;
    string BusStationData = string.Empty;
    string VehiclesData = string.Empty;
    string Electrcpoledata = string.Empty;
    string StreetLightdata = string.Empty;
    string Solorpoledata = string.Empty;
    string Boatsdata = string.Empty;
    string SchoolData = string.Empty;
    string OilTankersData = string.Empty;
    string fanData = string.Empty;

    string stagData = string.Empty;
    string zebraData = string.Empty;
    string SheepData = string.Empty;

    string PrasaaurolophsData = string.Empty;
    string ApatosaurusData = string.Empty;
    string bearData = string.Empty;
    string CowData = string.Empty;
    #endregion

    #region Unity Functions
    void Awake()
    {
        // When more than one instance exists, the last one to wake wins.
        myScript = this;
    }

    void Start()
    {
        // A static value survives scene loads, so a score left over from an earlier level is
        // cleared when this component starts.
        DamageScore = 0;
    }

    void Update()
    {
    }
    #endregion

    #region Custom Functions
    /// <summary>
    /// Adds a new AudioSource to the hit object on each call and plays the clip on it. Repeated
    /// hits on one object stack extra sources rather than reuse one.
    /// </summary>
    void AddSound(GameObject Obj, AudioClip clip)
    {
        AudioSource source = Obj.gameObject.AddComponent<AudioSource>();
        source.clip = clip;
        source.Play();
    }

    /// <summary>
    /// Handles one collision by the other object's tag. Most branches act only when the object has
    /// no Rigidbody, meaning it has not been pushed yet or its last push has ended. The branches
    /// are separate ifs run in order, and ForceObj changes the tag, so later branches test the new
    /// tag. An object just retagged "SecondHit" still has its new Rigidbody this frame, so the
    /// final SecondHit branch skips it on the same call.
    /// </summary>
    public void CollionChecker(Collision Obj)
    {
        #region Fench Block
        // Hydrants give 25 points. TargetCountDone moves only while Count_Hydrant is at most the
        // target: with a target of 2, the first two hydrants count and the third does not.
        if (Obj.gameObject.tag == "Hydrant" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Count_Hydrant++;
            ScoreInGame = ScoreInGame + 25;
            Text_Up.myScript.TextUpClone2(25, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Hydrant > 0)
            {
                if (Count_Hydrant <= CityTaskScript.myScript.Count_Hydrant)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                }
            }
            ForceObj(100, Obj.gameObject);
            print("Count  Hydrant : " + Count_Hydrant);

        }

        // This branch and several below start the dinosaur's attack only when Is_Attack is false.
        // They set the flag before calling Attack, so each contact starts it at most once.
        if (Obj.gameObject.tag == "ElectroPole" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            if (DinoController.myScript.Is_Attack == false)
            {
                DinoController.myScript.Is_Attack = true;
                DinoController.myScript.Attack();
            }
            Count_Electricpole++;
            ScoreInGame = ScoreInGame + 50;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Electricpole > 0)
            {
                if (Count_Electricpole <= CityTaskScript.myScript.Count_Electricpole)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    // The label shows progress such as "Poles: 1/3" until the count reaches the
                    // target, and then shows "Task Completed" in green.
                    CheckDataObj(CityTaskScript.myScript.TickObj_Electricpole, CityTaskScript.myScript.TickObj_Electricpole.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>(),
                        Count_Electricpole, CityTaskScript.myScript.Count_Electricpole, Electrcpoledata);
                }
            }

            ForceObj(150, Obj.gameObject);
        }

        // Wood fences score and get pushed, but have no counter or task target.
        if (Obj.gameObject.tag == "WoodFench" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            if (DinoController.myScript.Is_Attack == false)
            {
                DinoController.myScript.Is_Attack = true;
                DinoController.myScript.Attack();
            }
            ScoreInGame = ScoreInGame + 20;
            ForceObj(100, Obj.gameObject);
            Text_Up.myScript.TextUpClone2(20, Obj.transform.position);

        }

        // for Solor Streets light 

        if (Obj.gameObject.tag == "StreetLight" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            if (DinoController.myScript.Is_Attack == false)
            {
                DinoController.myScript.Is_Attack = true;
                DinoController.myScript.Attack();
            }
            Count_Streetlight++;
            ScoreInGame = ScoreInGame + 50;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            if (CityTaskScript.myScript.Count_StreetLight > 0)
            {
                if (Count_Streetlight <= CityTaskScript.myScript.Count_StreetLight)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_StreetLight, CityTaskScript.myScript.TickObj_StreetLight.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>(),
                        Count_Streetlight, CityTaskScript.myScript.Count_StreetLight, StreetLightdata);
                }
            }
            ForceObj(250, Obj.gameObject);

        }


        // For Pole 
        if (Obj.gameObject.tag == "Solorpole" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            if (DinoController.myScript.Is_Attack == false)
            {
                DinoController.myScript.Is_Attack = true;
                DinoController.myScript.Attack();
            }
            Count_Solorpole++;
            ScoreInGame = ScoreInGame + 75;
            Text_Up.myScript.TextUpClone2(75, Obj.transform.position);
            // Turns on the pole's first child, so a pole object needs at least one child.
            Obj.transform.GetChild(0).gameObject.SetActive(true);



            if (CityTaskScript.myScript.Count_Solorpole > 0)
            {
                if (Count_Solorpole <= CityTaskScript.myScript.Count_Solorpole)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Solorpole, CityTaskScript.myScript.TickObj_Solorpole.transform.GetChild(0).GetComponent<Text>(),
                        Count_Solorpole, CityTaskScript.myScript.Count_Solorpole, Solorpoledata);

                }
            }
            ForceObj(200, Obj.gameObject);

        }



        // Mail boxes give only 2 points but are measured against the boat target and update the
        // boat task label.
        if (Obj.gameObject.tag == "MailBox" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Count_Boats++;
            ScoreInGame = ScoreInGame + 2;
            if (CityTaskScript.myScript.Count_Boats > 0)
            {
                if (Count_Boats <= CityTaskScript.myScript.Count_Boats)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Boat, CityTaskScript.myScript.TickObj_Boat.transform.GetChild(0).GetComponent<Text>(),
                        Count_Boats, CityTaskScript.myScript.Count_Boats, Boatsdata);
                }
            }
            ForceObj(50, Obj.gameObject);

        }

        #endregion

        #region Trees Block


        // Only the palm branch starts the attack. The big, tall and fat trees score and count
        // without it.
        if (Obj.gameObject.tag == "Tree_Palm" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            if (DinoController.myScript.Is_Attack == false)
            {
                DinoController.myScript.Is_Attack = true;
                DinoController.myScript.Attack();
            }
            // Random.Range with int arguments excludes the upper bound, giving index 0, 1 or 2.
            AddSound(Obj.gameObject, Sound_Tree[UnityEngine.Random.Range(0, 3)].GetComponent<AudioSource>().clip);
            Count_Tree++;
            ScoreInGame = ScoreInGame + 10;
            Text_Up.myScript.TextUpClone2(10, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Tree > 0)
            {
                if (Count_Tree <= CityTaskScript.myScript.Count_Tree)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;

                    CheckDataObj(CityTaskScript.myScript.TickObj_Tree, CityTaskScript.myScript.TickObj_Tree.transform.GetChild(0).GetComponent<Text>(),
                        Count_Tree, CityTaskScript.myScript.Count_Tree, treeData);

                }
            }
            ForceObj(50, Obj.gameObject);
        }

        if (Obj.gameObject.tag == "Tree_Big" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Count_Tree++;
            ScoreInGame = ScoreInGame + 25;
            Text_Up.myScript.TextUpClone2(25, Obj.transform.position);
            AddSound(Obj.gameObject, Sound_Tree[UnityEngine.Random.Range(0, 3)].GetComponent<AudioSource>().clip);

            if (CityTaskScript.myScript.Count_Tree > 0)
            {
                if (Count_Tree <= CityTaskScript.myScript.Count_Tree)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Tree, CityTaskScript.myScript.TickObj_Tree.transform.GetChild(0).GetComponent<Text>(),
                        Count_Tree, CityTaskScript.myScript.Count_Tree, treeData);
                }
            }
            // Big trees give a weaker push (25) than palms (50) despite scoring more.
            ForceObj(25, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Tree_Tall" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame = ScoreInGame + 50;
            Count_Tree++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            AddSound(Obj.gameObject, Sound_Tree[UnityEngine.Random.Range(0, 3)].GetComponent<AudioSource>().clip);
            if (CityTaskScript.myScript.Count_Tree > 0)
            {
                if (Count_Tree <= CityTaskScript.myScript.Count_Tree)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Tree, CityTaskScript.myScript.TickObj_Tree.transform.GetChild(0).GetComponent<Text>(),
                        Count_Tree, CityTaskScript.myScript.Count_Tree, treeData);
                }
            }
            ForceObj(100, Obj.gameObject);

        }


        if (Obj.gameObject.tag == "Tree_Fat" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Count_Tree++;
            ScoreInGame = ScoreInGame + 50;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            AddSound(Obj.gameObject, Sound_Tree[UnityEngine.Random.Range(0, 3)].GetComponent<AudioSource>().clip);

            if (CityTaskScript.myScript.Count_Tree > 0)
            {
                if (Count_Tree <= CityTaskScript.myScript.Count_Tree)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Tree, CityTaskScript.myScript.TickObj_Tree.transform.GetChild(0).GetComponent<Text>(),
                    Count_Tree, CityTaskScript.myScript.Count_Tree, treeData);
                }
            }
            ForceObj(75, Obj.gameObject);
        }
        #endregion

        #region Trailer Block


        // House trailers give 50 points and a very weak push of 5. Their first child is turned on,
        // so they need at least one child.
        if (Obj.gameObject.tag == "Home_Container" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame = ScoreInGame + 50;
            Count_HouserTrailer++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);


            if (CityTaskScript.myScript.Count_HouseTrailer > 0)
            {
                if (Count_HouserTrailer <= CityTaskScript.myScript.Count_HouseTrailer)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_HouseTrailer, CityTaskScript.myScript.TickObj_HouseTrailer.transform.GetChild(0).GetComponent<Text>(),
                    Count_HouserTrailer, CityTaskScript.myScript.Count_HouseTrailer, HouseData);
                }
            }

            ForceObj(5, Obj.gameObject);

        }
        #endregion

        #region Dumpster Block
        // for Dump stater

        if (Obj.gameObject.tag == "Dumpster" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            // Dumpsters give 60 points. Their first child is turned on and their second is turned
            // off, so they need at least two children.
            Count_Dumpster++;
            ScoreInGame = ScoreInGame + 60;
            Obj.transform.GetChild(0).gameObject.SetActive(true);
            Obj.transform.GetChild(1).gameObject.SetActive(false);
            Text_Up.myScript.TextUpClone2(60, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Dumpster > 0)
            {
                if (Count_Dumpster <= CityTaskScript.myScript.Count_Dumpster)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Dumpster, CityTaskScript.myScript.TickObj_Dumpster.transform.GetChild(0).GetComponent<Text>(),
                    Count_Dumpster, CityTaskScript.myScript.Count_Dumpster, DumpData);
                }
            }
            // A speed of 0 makes ForceObj skip the Rigidbody and retag the dumpster "Finish". No
            // branch tests that tag, so later contacts with it do nothing.
            ForceObj(0, Obj.gameObject);
        }


        // Garbage cans and bags, barriers, chairs, benches, paper boxes and iron fences add a few
        // points and get pushed, with no counter or task label.
        if (Obj.gameObject.tag == "GarbageCan" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ForceObj(30, Obj.gameObject);
            ScoreInGame = ScoreInGame + 3;
        }
        if (Obj.gameObject.tag == "GarbageBag" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame = ScoreInGame + 3;
            ForceObj(45, Obj.gameObject);
        }

        #endregion

        #region Electric Box Block
        // Electric boxes give 35 points. They turn on their first child and hide the second, so
        // they need at least two children.
        if (Obj.gameObject.tag == "Electric_Boxes" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            print(Count_ElectroBox + "disable............");
            Count_ElectroBox++;
            ScoreInGame = ScoreInGame + 35;
            Text_Up.myScript.TextUpClone2(35, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);
            Obj.transform.GetChild(1).gameObject.SetActive(false);

            if (CityTaskScript.myScript.Count_ElectrcBox > 0)
            {
                if (Count_ElectroBox <= CityTaskScript.myScript.Count_ElectrcBox)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_ElectrcBox, CityTaskScript.myScript.TickObj_ElectrcBox.transform.GetChild(0).GetComponent<Text>(),
                    Count_ElectroBox, CityTaskScript.myScript.Count_ElectrcBox, ElectrcBoxdata);
                }
            }
            ForceObj(145, Obj.gameObject);

        }
        if (Obj.gameObject.tag == "RoadBarrier" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame = ScoreInGame + 3;
            ForceObj(45, Obj.gameObject);

        }
        if (Obj.gameObject.tag == "Chair_Wood" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame = ScoreInGame + 3;
            ForceObj(60, Obj.gameObject);

        }
        if (Obj.gameObject.tag == "Bench" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ForceObj(30, Obj.gameObject);
            ScoreInGame = ScoreInGame + 4;
        }

        if (Obj.gameObject.tag == "Box_Paper" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame = ScoreInGame + 3;
            ForceObj(50, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Fench_Iron" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame = ScoreInGame + 5;
            ForceObj(60, Obj.gameObject);
        }
        #endregion

        #region All Main Block

        // Houses are pushed but add nothing to the score.
        if (Obj.gameObject.tag == "House" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            ForceObj(50, Obj.gameObject);
        }
        // Vehicles start the attack on any contact while tagged "Vehicle", even while a Rigidbody
        // is present. Only the scoring part below waits for the Rigidbody to be gone. After
        // ForceObj retags the vehicle, this branch no longer matches it.
        if (Obj.gameObject.tag == "Vehicle")
        {
            if (DinoController.myScript.Is_Attack == false)
            {
                DinoController.myScript.Is_Attack = true;
                DinoController.myScript.Attack();
            }
            if (Obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                if (Obj.gameObject.GetComponent<hoMove>() != null)
                {
                    // Calls Stop on the vehicle's hoMove, when it has one, before the push.
                    Obj.gameObject.GetComponent<hoMove>().Stop();
                }
                Sound_Car.GetComponent<AudioSource>().Play();
                ScoreInGame = ScoreInGame + 50;
                Count_Vehicles++;
                Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
                Obj.transform.GetChild(0).gameObject.SetActive(true);
                // A NavMeshAgent keeps driving the transform while enabled, so it is turned off
                // before the push. NaviMeshManager is turned off in the same step, so an object
                // with an agent must also carry that component.
                if (Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
                {
                    Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                    Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
                }
                if (Obj.gameObject.GetComponent<Animator>() != null)
                {
                    Obj.gameObject.GetComponent<Animator>().enabled = false;
                }
                if (CityTaskScript.myScript.Count_Vehicles > 0)
                {
                    if (Count_Vehicles <= CityTaskScript.myScript.Count_Vehicles)
                    {
                        CityTaskScript.myScript.TargetCountDone++;
                        CheckDataObj(CityTaskScript.myScript.TickObj_Vehicles, CityTaskScript.myScript.TickObj_Vehicles.transform.GetChild(0).GetComponent<Text>(),
                            Count_Vehicles, CityTaskScript.myScript.Count_Vehicles, VehiclesData);
                    }
                }
                ForceObj(100, Obj.gameObject);
            }
        }

        // Boats give 30 points and count toward the same boat target as mail boxes.
        if (Obj.gameObject.tag == "boat" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            Sound_Car.GetComponent<AudioSource>().Play();
            ScoreInGame = ScoreInGame + 30;
            Count_Boats++;
            Text_Up.myScript.TextUpClone2(30, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);
            if (Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
            {
                Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
            }
            if (Obj.gameObject.GetComponent<Animator>() != null)
            {
                Obj.gameObject.GetComponent<Animator>().enabled = false;
            }

            if (CityTaskScript.myScript.Count_Boats > 0)
            {
                if (Count_Boats <= CityTaskScript.myScript.Count_Boats)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Boat, CityTaskScript.myScript.TickObj_Boat.transform.GetChild(0).GetComponent<Text>(),
                        Count_Boats, CityTaskScript.myScript.Count_Boats, Boatsdata);
                }
            }
            // noY freezes the Y position, so the push moves the boat only across the horizontal
            // plane.
            ForceObj(60, Obj.gameObject, false, true);

        }

        // School assets give 30 points. Their first child is turned on only when a child exists.
        if (Obj.gameObject.tag == "schoolAsset" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            ScoreInGame = ScoreInGame + 30;
            Count_schoolStuff++;
            Text_Up.myScript.TextUpClone2(30, Obj.transform.position);
            if (Obj.transform.childCount > 0)
            {
                Obj.transform.GetChild(0).gameObject.SetActive(true);
            }
            if (Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
            {
                Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
            }
            if (Obj.gameObject.GetComponent<Animator>() != null)
            {
                Obj.gameObject.GetComponent<Animator>().enabled = false;
            }


            if (CityTaskScript.myScript.Count_schoolStuff > 0)
            {
                if (Count_schoolStuff <= CityTaskScript.myScript.Count_schoolStuff)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_schoolStuff, CityTaskScript.myScript.TickObj_schoolStuff.transform.GetChild(0).GetComponent<Text>(),
                        Count_schoolStuff, CityTaskScript.myScript.Count_schoolStuff, SchoolData);
                }
            }
            ForceObj(60, Obj.gameObject, false, true);

        }

        // Bus stations give 60 points, play the car sound and turn on their first child.
        if (Obj.gameObject.tag == "busstation" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            Sound_Car.GetComponent<AudioSource>().Play();
            ScoreInGame = ScoreInGame + 60;
            Count_Busstation++;
            Text_Up.myScript.TextUpClone2(60, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);


            if (CityTaskScript.myScript.Count_Busstation > 0)
            {
                if (Count_Busstation <= CityTaskScript.myScript.Count_Busstation)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Busstation, CityTaskScript.myScript.TickObj_Busstation.transform.GetChild(0).GetComponent<Text>(),
                        Count_Busstation, CityTaskScript.myScript.Count_Busstation, BusStationData);
                }
            }
            ForceObj(100, Obj.gameObject);

        }
        // Oil tankers give 75 points, start the attack and turn on their first child.
        if (Obj.gameObject.tag == "OilTanker" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            if (DinoController.myScript.Is_Attack == false)
            {
                DinoController.myScript.Is_Attack = true;
                DinoController.myScript.Attack();
            }
            Debug.Log("oilll ");
            Sound_Car.GetComponent<AudioSource>().Play();
            ScoreInGame = ScoreInGame + 75;
            Count_OilTankers++;
            Text_Up.myScript.TextUpClone2(75, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);

            if (CityTaskScript.myScript.Count_OilTankers > 0)
            {
                if (Count_OilTankers <= CityTaskScript.myScript.Count_OilTankers)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_OilTankers, CityTaskScript.myScript.TickObj_OilTankers.transform.GetChild(0).GetComponent<Text>(),
                        Count_OilTankers, CityTaskScript.myScript.Count_OilTankers, OilTankersData);

                }
            }
            ForceObj(100, Obj.gameObject);
        }


        // Fans give 50 points and hide their second child, so they need at least two children.
        if (Obj.gameObject.tag == "Fan" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            ScoreInGame = ScoreInGame + 50;
            Count_fan++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Obj.transform.GetChild(1).gameObject.SetActive(false);

            if (CityTaskScript.myScript.Count_fan > 0)
            {
                if (Count_fan <= CityTaskScript.myScript.Count_fan)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_fan, CityTaskScript.myScript.TickObj_fan.transform.GetChild(0).GetComponent<Text>(),
                        Count_fan, CityTaskScript.myScript.Count_fan, fanData);
                }
            }

            ForceObj(60, Obj.gameObject);

        }

        // People give 50 points and are hidden by ForceObj at the end. Their Animator is used
        // without a null check, so every object tagged "People" must carry one.
        if (Obj.gameObject.tag == "People" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            if (DinoController.myScript.Is_Attack == false)
            {
                DinoController.myScript.Is_Attack = true;
                DinoController.myScript.Attack();
            }
            if (Obj.gameObject.GetComponent<PeopleRunning>() != null)
            {
                Obj.gameObject.GetComponent<PeopleRunning>().enabled = false;
            }
            // Fires the death trigger with root motion on, so the animation clip moves the body.
            Obj.gameObject.GetComponent<Animator>().SetTrigger("DieAnim");
            Obj.gameObject.GetComponent<Animator>().applyRootMotion = true;
            // Uses Unity's implicit bool conversion of the component, which is false when no agent
            // is found.
            if (Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = (false);
            }
            ScoreInGame = ScoreInGame + 50;
            Text_ScoreInGame.text = "Damage   " + ScoreInGame;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Sound_Human.GetComponent<AudioSource>().Play();
            // The blood effect is placed on the victim, then unparented, so it stays shown when
            // ForceObj with _remove deactivates the victim.
            BloodClone = Instantiate(BloodPart, Vector3.zero, Quaternion.identity) as GameObject;
            BloodClone.transform.parent = Obj.gameObject.transform;
            BloodClone.transform.localPosition = Vector3.zero;
            BloodClone.transform.parent = null;
            BloodClone.gameObject.SetActive(true);
            Count_People++;
            if (CityTaskScript.myScript.Count_People > 0)
            {
                if (Count_People <= CityTaskScript.myScript.Count_People)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_People, CityTaskScript.myScript.TickObj_People.transform.GetChild(0).GetComponent<Text>(),
                        Count_People, CityTaskScript.myScript.Count_People, peopleData);
                }
            }
            // The person is pushed and then hidden at once by _remove.
            ForceObj(80, Obj.gameObject, true, false);


        }
        #endregion
        #region Presentation

        // Decorative desert objects add 10 points and are pushed, with no counter.
        if (Obj.gameObject.tag == "dessertObjects" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            ScoreInGame = ScoreInGame + 10;
            ForceObj(50, Obj.gameObject);
        }

        #endregion

        #region Animals
        // Animals are matched by tag with no Rigidbody check, and their tag becomes "SecondHit" in
        // the same call, so each animal scores once. RoamAnim1.CallDied runs before the push, so
        // every animal needs that component. The attack and the damage text update happen only
        // while Count_Stag is within its target.
        if (Obj.gameObject.tag == "Stag")
        {

            ScoreInGame = ScoreInGame + 50;
            Count_Stag++;
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Stag > 0)
            {
                if (Count_Stag <= CityTaskScript.myScript.Count_Stag)
                {
                    if (DinoController.myScript.Is_Attack == false)
                    {
                        DinoController.myScript.Is_Attack = true;
                        DinoController.myScript.Attack();
                    }
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage   " + ScoreInGame;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Stag, CityTaskScript.myScript.TickObj_Stag.transform.GetChild(0).GetComponent<Text>(),
                   Count_Stag, CityTaskScript.myScript.Count_Stag, stagData);
                }
            }
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);


            ForceObj(50, Obj.gameObject);

            Obj.gameObject.tag = "SecondHit";

        }

        // Zebras follow the stag pattern: 50 points, CallDied, and an attack only while within the
        // zebra target.
        if (Obj.gameObject.tag == "Zebra")
        {

            ScoreInGame = ScoreInGame + 50;
            Count_Zebra++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Zebra > 0)
            {
                if (Count_Zebra <= CityTaskScript.myScript.Count_Zebra)
                {
                    if (DinoController.myScript.Is_Attack == false)
                    {
                        DinoController.myScript.Is_Attack = true;
                        DinoController.myScript.Attack();
                    }
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage   " + ScoreInGame;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Zebra, CityTaskScript.myScript.TickObj_Zebra.transform.GetChild(0).GetComponent<Text>(),
                Count_Zebra, CityTaskScript.myScript.Count_Zebra, zebraData);
                }
            }
            ForceObj(50, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }


        // Sheep follow the same pattern for 50 points.
        if (Obj.gameObject.tag == "Sheep")
        {
            ScoreInGame = ScoreInGame + 50;
            Count_Sheep++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Sheep > 0)
            {
                if (Count_Sheep <= CityTaskScript.myScript.Count_Sheep)
                {
                    if (DinoController.myScript.Is_Attack == false)
                    {
                        DinoController.myScript.Is_Attack = true;
                        DinoController.myScript.Attack();
                    }
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage   " + ScoreInGame;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Sheep, CityTaskScript.myScript.TickObj_Sheep.transform.GetChild(0).GetComponent<Text>(),
                Count_Sheep, CityTaskScript.myScript.Count_Sheep, SheepData);

                }
            }
            ForceObj(50, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";

        }


        // DinoChild2 gives 200 points, the largest award here, and counts toward
        // Count_Prasaaurolophs.
        if (Obj.gameObject.tag == "DinoChild2")
        {
            ScoreInGame = ScoreInGame + 200;
            Count_Prasaaurolophs++;
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            Text_Up.myScript.TextUpClone2(200, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Prasaaurolophs > 0)
            {
                if (Count_Prasaaurolophs <= CityTaskScript.myScript.Count_Prasaaurolophs)
                {
                    if (DinoController.myScript.Is_Attack == false)
                    {
                        DinoController.myScript.Is_Attack = true;
                        DinoController.myScript.Attack();
                    }
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage   " + ScoreInGame;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Prasaaurolophs, CityTaskScript.myScript.TickObj_Prasaaurolophs.transform.GetChild(0).GetComponent<Text>(),
                Count_Prasaaurolophs, CityTaskScript.myScript.Count_Prasaaurolophs, PrasaaurolophsData);
                }
            }
            ForceObj(50, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }

        // DinoChild1 gives 150 points toward Count_Apatosaurus. This branch and the bear and cow
        // branches never start the attack.
        if (Obj.gameObject.tag == "DinoChild1")
        {
            ScoreInGame = ScoreInGame + 150;
            Count_Apatosaurus++;
            Text_Up.myScript.TextUpClone2(150, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Apatosaurus > 0)
            {
                if (Count_Apatosaurus <= CityTaskScript.myScript.Count_Apatosaurus)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage   " + ScoreInGame;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Apatosaurus, CityTaskScript.myScript.TickObj_Apatosaurus.transform.GetChild(0).GetComponent<Text>(),
                Count_Apatosaurus, CityTaskScript.myScript.Count_Apatosaurus, ApatosaurusData);
                }
            }
            ForceObj(50, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }

        // Bears give 150 points. The tag is set before ForceObj here, which ends the same way
        // because ForceObj sets "SecondHit" as well.
        if (Obj.gameObject.tag == "Bear")
        {
            ScoreInGame = ScoreInGame + 150;
            Count_Bear++;
            Text_Up.myScript.TextUpClone2(150, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Bear > 0)
            {
                if (Count_Bear <= CityTaskScript.myScript.Count_Bear)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage   " + ScoreInGame;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Bear, CityTaskScript.myScript.TickObj_Bear.transform.GetChild(0).GetComponent<Text>(),
                Count_Bear, CityTaskScript.myScript.Count_Bear, bearData);
                }
            }
            Obj.gameObject.tag = "SecondHit";
            ForceObj(50, Obj.gameObject);

        }

        // Cows give 100 points toward Count_Cow.
        if (Obj.gameObject.tag == "Cow")
        {
            ScoreInGame = ScoreInGame + 100;
            Count_Cow++;
            Text_Up.myScript.TextUpClone2(100, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Cow > 0)
            {
                if (Count_Cow <= CityTaskScript.myScript.Count_Cow)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage   " + ScoreInGame;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Cow, CityTaskScript.myScript.TickObj_Cow.transform.GetChild(0).GetComponent<Text>(),
                Count_Cow, CityTaskScript.myScript.Count_Cow, CowData);
                }
            }
            ForceObj(50, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }
        #endregion

        // Objects that were hit before are pushed again with 85 once ForceObj's delayed Destroy
        // has removed their Rigidbody. This adds no score, but it still runs TargetCheck and
        // refreshes the damage text.
        if (Obj.gameObject.tag == "SecondHit" && (Obj.gameObject.GetComponent<Rigidbody>() == null))
        {
            ForceObj(85, Obj.gameObject);
        }


    }

    /// <summary>
    /// Unity calls this when this collider starts touching another one. The Collision refers to the
    /// other object, which CollionChecker inspects.
    /// </summary>
    void OnCollisionEnter(Collision Obj)
    {

        CollionChecker(Obj);

    }

    /// <summary>
    /// Pushes the hit object along DinoController's DinoMovement scaled by speed. A Rigidbody is
    /// added when missing and destroyed after 3 seconds, which leaves the object where it lands and
    /// lets the SecondHit branch push it again later. It also plays the hit sound, refreshes the
    /// damage text and stores ScoreInGame under MyGameprefs.LevelScore. Callers raise their
    /// counters before calling, so TargetCheck sees the new values.
    /// </summary>
    void ForceObj(float speed, GameObject obj, bool _remove = false, bool noY = false)
    {

        // In game mode 1 TargetCheck is skipped, so pushes there never update the task labels or
        // raise Is_LeveComplete.
        if (PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1)
        {

        }
        else
        {
            TargetCheck();
        }
        Sound_Hits.GetComponent<AudioSource>().Play();
        // Retagging stops the object's original branch from matching it on later contacts, so its
        // points and counter are added only once.
        obj.tag = "SecondHit";
        // Any speed above zero gets a physics push. Zero, used only for the dumpster, skips
        // physics and leaves the object tagged "Finish".
        if (speed > 0)
        {
            if (obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                obj.AddComponent<Rigidbody>();
            }
            if (noY)
            {
                // Assigning constraints replaces any earlier ones with the single Y freeze.
                obj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
            }
            // AddForce uses the default force mode. For example, a movement of (0, 0, 1) with
            // speed 50 gives a force of (0, 0, 50).
            obj.GetComponent<Rigidbody>().AddForce(DinoController.myScript.DinoMovement * speed);
            // The component is removed after a 3-second delay, which leaves time for the push to
            // play out.
            Destroy(obj.GetComponent<Rigidbody>(), 3);
        }
        else
        {
            obj.tag = "Finish";
        }
        if (_remove)
        {
            // Hides the object after the force is queued. Only the people branch passes true.
            obj.SetActive(false);
        }

        Text_ScoreInGame.text = "Damage   " + ScoreInGame;
        // Written on every push, so the stored level score always matches the last hit.
        PlayerPrefs.SetInt(MyGameprefs.LevelScore, this.ScoreInGame);

    }

    /// <summary>
    /// Gives the object a Rigidbody of the given mass that is destroyed after 3 seconds.
    /// </summary>
    void AddWeight(float Weight, GameObject obj)
    {
        obj.AddComponent<Rigidbody>();
        obj.GetComponent<Rigidbody>().mass = Weight;
        Destroy(obj.GetComponent<Rigidbody>(), 3);
    }

    /// <summary>
    /// Writes a category's progress into its task text. With a target of 3 and text "Trees", a
    /// count of 1 gives "Trees: 1/3", and a count of 2 splits that text at ':' to give "Trees:
    /// 2/3". A count of 3 or more gives a green "Task Completed".
    /// </summary>
    void CheckDataObj(GameObject TickObj, Text TextObj, int doneCount, int targetCount, string label)
    {

        // When the category has no tick object, nothing is written.
        if (TickObj != null)
        {
            // The test uses >=, so counts past the target leave the text on "Task Completed".
            if (doneCount >= targetCount)
            {
                TextObj.color = Color.green;
                TextObj.text = "Task Completed";
            }
            else if (TickObj != null && doneCount < targetCount)
            {
                // On the first count the text is still the bare name. After that it already holds
                // ": n/m", so only the part before the first colon is kept as the name.
                if (doneCount == 1)
                {
                    label = TextObj.text;
                }
                else
                {
                    label = TextObj.text.Split(':')[0];
                }
                TextObj.text = label + ": " + doneCount + "/" + targetCount;
            }
        }
    }
    /// <summary>
    /// Refreshes the overall target text and the damage task label, then checks whether every goal
    /// is met. It runs from ForceObj on every push outside game mode 1.
    /// </summary>
    protected void TargetCheck()
    {
        // Shows, for example, "Target   4 / 10" from CityTaskScript's done and total counts.
        PlayArea.mYScript.Text_TargetCount.text = "Target   " + CityTaskScript.myScript.TargetCountDone + " / " + CityTaskScript.myScript.TargetCount;

        if (CityTaskScript.myScript.TickObj_damage != null)
        {
            // The damage task is met by the total score, not by a counter. For example, with
            // Count_damage 500, a score of 520 marks it complete.
            if (ScoreInGame >= CityTaskScript.myScript.Count_damage)
            {
                print("Task-----------------------------------------------------------------");
                CityTaskScript.myScript.TickObj_damage.transform.GetChild(0).GetComponent<Text>().color = Color.green;
                CityTaskScript.myScript.TickObj_damage.transform.GetChild(0).GetComponent<Text>().text = "Task completed";

            }
            else if (ScoreInGame < CityTaskScript.myScript.Count_damage)
            {
                // The label text is cached only while damageData is empty. With text "Damage" and
                // a score of 120, the label becomes "Damage  120", and a later score of 150 gives
                // "Damage  150".
                damageData = damageData == string.Empty ? CityTaskScript.myScript.TickObj_damage.transform.GetChild(0).
                    GetComponent<UnityEngine.UI.Text>().text : damageData;
                CityTaskScript.myScript.TickObj_damage.transform.GetChild(0).GetComponent<Text>().text = damageData + "  " + ScoreInGame;
            }
        }

        // Every counter must reach its CityTaskScript target, and the score must reach
        // Count_damage. A target of 0 is met from the start, so only categories set above zero
        // hold completion back. Counters only rise, so once this holds it keeps holding on each
        // later push.
        if (Count_Hydrant >= CityTaskScript.myScript.Count_Hydrant && Count_ElectroBox >= CityTaskScript.myScript.Count_ElectrcBox && Count_Tree >= CityTaskScript.myScript.Count_Tree &&
                   Count_Boats >= CityTaskScript.myScript.Count_Boats && Count_HouserTrailer >= CityTaskScript.myScript.Count_HouseTrailer && Count_Vehicles >= CityTaskScript.myScript.Count_Vehicles &&
                   Count_Streetlight >= CityTaskScript.myScript.Count_StreetLight && Count_Solorpole >= CityTaskScript.myScript.Count_Solorpole && Count_People >= CityTaskScript.myScript.Count_People &&
                   Count_Dumpster >= CityTaskScript.myScript.Count_Dumpster && Count_Electricpole >= CityTaskScript.myScript.Count_Electricpole && Count_Busstation >= CityTaskScript.myScript.Count_Busstation &&
                   Count_Boats >= CityTaskScript.myScript.Count_Boats && Count_schoolStuff >= CityTaskScript.myScript.Count_schoolStuff && Count_fan >= CityTaskScript.myScript.Count_fan
                   && Count_OilTankers >= CityTaskScript.myScript.Count_OilTankers && ScoreInGame >= CityTaskScript.myScript.Count_damage && Count_Stag >= CityTaskScript.myScript.Count_Stag
                   && Count_Zebra >= CityTaskScript.myScript.Count_Zebra && Count_Sheep >= CityTaskScript.myScript.Count_Sheep && Count_Prasaaurolophs >= CityTaskScript.myScript.Count_Prasaaurolophs
                   && Count_Apatosaurus >= CityTaskScript.myScript.Count_Apatosaurus && Count_Bear >= CityTaskScript.myScript.Count_Bear && Count_Cow >= CityTaskScript.myScript.Count_Cow
                   )
        {

            print("Level Complete " + ScoreInGame);
            // Because the condition stays true, every later push runs this branch again and raises
            // DamageScore to the newest score.
            DinoCollider.DamageScore = ScoreInGame;
            DinoCollider.Is_LeveComplete = true;


        }
    }
    #endregion
}
