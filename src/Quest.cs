/*
 * Builds a quest board of up to 100 quests. Start writes each task's text from the inspector-set
 * Target values, turns saved PlayerPrefs statistics into a progress percentage for each quest not
 * yet completed and saves it per quest. It then pairs each child row named "quest1 (N)" with a
 * QuestItem and sorts the items by percentage, highest first. ShowItems paints item i onto row i,
 * so rows keep hierarchy order while their contents follow the sort. ClaimQuest marks a quest
 * completed, pays its medals and calls resetQuest, which repaints from the saved percentages and
 * the QuestTask text built by Start, so Start must have run first.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Quest:MonoBehaviour
{
    public int[]           Percentage_accievemetn;
    /// <summary>
    /// Medal reward per quest index, read at the row's quest number, so it needs an entry for every
    /// matched row.
    /// </summary>
    public int[]           medal;
    public string[]        QuestTask;
    /// <summary>
    /// Goal per quest index; Start reads Target[99], so the array needs at least 100 entries or
    /// Start throws IndexOutOfRangeException.
    /// </summary>
    public int[]           Target;

    /// <summary>
    /// items and quest are parallel, with entry k of each added together, but items is re-sorted
    /// while quest keeps hierarchy order, so items[k] is what row quest[k] shows.
    /// </summary>
    public List<QuestItem> items    = new List<QuestItem >();
    public List<GameObject>quest    = new List<GameObject>();
    public List<Text>      TxtTarget= new List<Text>();

    List<int> percentage_acievement = new List<int> ();
    /// <summary>
    /// Number of rows matched so far, which is also the index of the next expected row while the
    /// children are scanned.
    /// </summary>
    int totalquest;
    public bool isRestData=true;

    public Text TextTotalQuest;

    void Start () 
    {
        // Indices follow tier*10+column: the last digit picks the kind of quest and the tens digit
        // its tier, e.g. 34 is the fourth-tier sniper goal Target[34].
        QuestTask = new string[100];

        QuestTask[0] = "消灭 "+Target[0]+" 个敌人";
        QuestTask[10]= "消灭 "+Target[10]+" 个敌人";
        QuestTask[20]= "消灭 "+Target[20]+" 个敌人";
        QuestTask[30]= "消灭 "+Target[30]+" 个敌人";
        QuestTask[40]= "消灭 "+Target[40]+" 个敌人";
        QuestTask[50]= "消灭 "+Target[50]+" 个敌人";
        QuestTask[60]= "消灭 "+Target[60]+" 个敌人";
        QuestTask[70]= "消灭 "+Target[70]+" 个敌人";
        QuestTask[80]= "消灭 "+Target[80]+" 个敌人";
        QuestTask[90]= "消灭 "+Target[90]+" 个敌人";

        QuestTask[1] = "忠诚奖金  "+Target[1]+"(分钟)";
        QuestTask[11]= "忠诚奖金  "+Target[11]+"(分钟)";
        QuestTask[21]= "忠诚奖金  "+Target[21]+"(分钟)";
        QuestTask[31]= "忠诚奖金  "+Target[31]+"(分钟)";
        QuestTask[41]= "忠诚奖金  "+Target[41]+"(分钟)";
        QuestTask[51]= "忠诚奖金  "+Target[51]+"(分钟)";
        QuestTask[61]= "忠诚奖金  "+Target[61]+"(分钟)";
        QuestTask[71]= "忠诚奖金  "+Target[71]+"(分钟)";
        QuestTask[81]= "忠诚奖金  "+Target[81]+"(分钟)";
        QuestTask[91]= "忠诚奖金  "+Target[91]+"(分钟)";

        // Column 2 covers missions 1 to 10 and column 8 missions 11 to 20; their text needs no
        // Target because progress comes from per-mission counters.
        QuestTask[2] = "完成任务  1";
        QuestTask[12]= "完成任务  2";
        QuestTask[22]= "完成任务  3";
        QuestTask[32]= "完成任务  4";
        QuestTask[42]= "完成任务  5";
        QuestTask[52]= "完成任务  6";
        QuestTask[62]= "完成任务  7";
        QuestTask[72]= "完成任务  8";
        QuestTask[82]= "完成任务  9";
        QuestTask[92]= "完成任务  10";

        QuestTask[3] = Target[3]+" 爆头";
        QuestTask[13]= Target[13]+" 爆头";
        QuestTask[23]= Target[23]+" 爆头";
        QuestTask[33]= Target[33]+" 爆头";
        QuestTask[43]= Target[43]+" 爆头";
        QuestTask[53]= Target[53]+" 爆头";
        QuestTask[63]= Target[63]+" 爆头";
        QuestTask[73]= Target[73]+" 爆头";
        QuestTask[83]= Target[83]+" 爆头";
        QuestTask[93]= Target[93]+" 爆头";

        QuestTask[4] = "狙击手 [" + Target[4] +"] 灭敌数";
        QuestTask[14]= "狙击手 [" + Target[14]+"] 灭敌数";
        QuestTask[24]= "狙击手 [" + Target[24]+"] 灭敌数";
        QuestTask[34]= "狙击手 [" + Target[34]+"] 灭敌数";
        QuestTask[44]= "狙击手 [" + Target[44]+"] 灭敌数";
        QuestTask[54]= "狙击手 [" + Target[54]+"] 灭敌数";
        QuestTask[64]= "狙击手 [" + Target[64]+"] 灭敌数";
        QuestTask[74]= "狙击手 [" + Target[74]+"] 灭敌数";
        QuestTask[84]= "狙击手 [" + Target[84]+"] 灭敌数";
        QuestTask[94]= "狙击手 [" + Target[94]+"] 灭敌数";

        QuestTask[5] = "猎枪 [" + Target[5] +"] 灭敌数";
        QuestTask[15]= "猎枪 [" + Target[15]+"] 灭敌数";
        QuestTask[25]= "猎枪 [" + Target[25]+"] 灭敌数";
        QuestTask[35]= "猎枪 [" + Target[35]+"] 灭敌数";
        QuestTask[45]= "猎枪 [" + Target[45]+"] 灭敌数";

        // In tiers 5 to 9 (indices 55 and up) columns 5, 6 and 7 switch weapon, and the progress
        // switch below follows the same split.
        QuestTask[55]= "M4 [" + Target[55]+"] 灭敌数";
        QuestTask[65]= "M4 [" + Target[65]+"] 灭敌数";
        QuestTask[75]= "M4 [" + Target[75]+"] 灭敌数";
        QuestTask[85]= "M4 [" + Target[85]+"] 灭敌数";
        QuestTask[95]= "M4 [" + Target[95]+"] 灭敌数";

        QuestTask[6] = "AK-47 [" + Target[6] +"] 灭敌数";
        QuestTask[16]= "AK-47 [" + Target[16]+"] 灭敌数";
        QuestTask[26]= "AK-47 [" + Target[26]+"] 灭敌数";
        QuestTask[36]= "AK-47 [" + Target[36]+"] 灭敌数";
        QuestTask[46]= "AK-47 [" + Target[46]+"] 灭敌数";

        QuestTask[56]= "M9 [" + Target[56]+"] 灭敌数";
        QuestTask[66]= "M9 [" + Target[66]+"] 灭敌数";
        QuestTask[76]= "M9 [" + Target[76]+"] 灭敌数";
        QuestTask[86]= "M9 [" + Target[86]+"] 灭敌数";
        QuestTask[96]= "M9 [" + Target[96]+"] 灭敌数";

        QuestTask[7] = "MP5 [" + Target[7] +"] 灭敌数";
        QuestTask[17]= "MP5 [" + Target[17]+"] 灭敌数";
        QuestTask[27]= "MP5 [" + Target[27]+"] 灭敌数";
        QuestTask[37]= "MP5 [" + Target[37]+"] 灭敌数";
        QuestTask[47]= "MP5 [" + Target[47]+"] 灭敌数";

        QuestTask[57]= "FNP-90 [" + Target[57]+"] 灭敌数";
        QuestTask[67]= "FNP-90 [" + Target[67]+"] 灭敌数";
        QuestTask[77]= "FNP-90 [" + Target[77]+"] 灭敌数";
        QuestTask[87]= "FNP-90 [" + Target[87]+"] 灭敌数";
        QuestTask[97]= "FNP-90 [" + Target[97]+"] 灭敌数";

        QuestTask[8] = "完成任务  11";
        QuestTask[18]= "完成任务  12";
        QuestTask[28]= "完成任务  13";
        QuestTask[38]= "完成任务  14";
        QuestTask[48]= "完成任务  15";
        QuestTask[58]= "完成任务  16";
        QuestTask[68]= "完成任务  17";
        QuestTask[78]= "完成任务  18";
        QuestTask[88]= "完成任务  19";
        QuestTask[98]= "完成任务  20";

        QuestTask[9] = "射击距离 "+ Target[9]+"(米)" ;
        QuestTask[19]= "射击距离 "+ Target[19]+"(米)" ;
        QuestTask[29]= "射击距离 "+ Target[29]+"(米)" ;
        QuestTask[39]= "射击距离 "+ Target[39]+"(米)" ;
        QuestTask[49]= "射击距离 "+ Target[49]+"(米)" ;
        QuestTask[59]= "射击距离 "+ Target[59]+"(米)" ;
        QuestTask[69]= "射击距离 "+ Target[69]+"(米)" ;
        QuestTask[79]= "射击距离 "+ Target[79]+"(米)" ;
        QuestTask[89]= "射击距离 "+ Target[89]+"(米)" ;
        QuestTask[99]= "射击距离 "+ Target[99]+"(米)" ;

        // PlayerPrefs.GetInt and GetFloat return 0 for keys never saved, so on a fresh install
        // every quest starts at 0%.
        int killCount    = PlayerPrefs.GetInt("Total Enemies Kills In All Missions");
        int TotalHeadshot= PlayerPrefs.GetInt("Total HeadShot");
        float TotalTime  = PlayerPrefs.GetFloat("Total Time Played");

        int sniperCount  = PlayerPrefs.GetInt("Total Enemies Kills By Weapon Sniper");
        int m4Count      = PlayerPrefs.GetInt("Total Enemies Kills By Weapon M4");
        int ak47Count    = PlayerPrefs.GetInt("Total Enemies Kills By Weapon AK47");
        int shotgunCount = PlayerPrefs.GetInt("Total Enemies Kills By Weapon Shotgun");
        int m1911Count   = PlayerPrefs.GetInt("Total Enemies Kills By Weapon M1911");
        int mp5Count     = PlayerPrefs.GetInt("Total Enemies Kills By Weapon MP5");
        int fnpCount     = PlayerPrefs.GetInt("Total Enemies Kills By Weapon FNP");

        int distance     = PlayerPrefs.GetInt("Total Distance Shot");
        // Play time is read in seconds and turned into whole minutes to match the minute goals of
        // column 1, e.g. 754 s gives floor(12.57) = 12.
        float timecount=Mathf.Floor(TotalTime/60);

        int percentage,mission_count,target;

        // Runs once per quest index; the switch picks the statistic by index, and each case skips
        // quests already marked TaskCompleted, so their saved percentage stays as it was.
        for(int i =0;i<QuestTask.Length;i++)
        {
            switch(i)
            {
                case 0:
                case 10:
                case 20:
                case 30:
                case 40:
                case 50:
                case 60:
                case 70:
                case 80:
                case 90:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        // Integer division truncates and the result is not capped: 37 kills
                        // against a goal of 50 gives 3700/50 = 74, and 120 against 50 gives 240. A
                        // goal of 0 gives 0 instead of a division error.
                        if(Target[i]!=0)
                            percentage=killCount*100/Target[i];
                        else
                            percentage=0;
                        // The key includes the quest index; the row scan below and resetQuest read
                        // this value back.
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;
                case 1:
                case 11:
                case 21:
                case 31:
                case 41:
                case 51:
                case 61:
                case 71:
                case 81:
                case 91:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        // timecount is a float, so the division is done in floating point and the
                        // cast truncates: 12 minutes against a goal of 30 gives 40.
                        if(Target[i]!=0)
                            percentage=(int) (timecount*100/Target[i]);
                        else
                             percentage=0;
                        
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;

                case 2:
                case 12:
                case 22:
                case 32:
                case 42:
                case 52:
                case 62:
                case 72:
                case 82:
                case 92:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        // Tier i/10 maps to mission i/10+1, so index 32 reads mission 4's kill and
                        // enemy counters.
                        mission_count=PlayerPrefs.GetInt("Total Enemies Kill In Mission"+(i/10+1));
                        target=PlayerPrefs.GetInt("Total Enemy In Mission "+(i/10+1));
                        // When the mission's enemy total is 0, nothing is saved and any earlier
                        // value for this quest stays.
                        if(target!=0)
                        {
                            percentage=mission_count*100/target;
                            // Capped at 100 so extra kills still show exactly 100%; e.g. 18 of 12
                            // gives 150, stored as 100.
                            percentage=Mathf.Clamp(percentage,-10,100);
                            PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                        }
                    }
                }
                break;
                case 8:
                case 18:
                case 28:
                case 38:
                case 48:
                case 58:
                case 68:
                case 78:
                case 88:
                case 98:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        // Same as column 2 but shifted by 10: index 8 reads mission 11 and index
                        // 98 reads mission 20.
                        mission_count=PlayerPrefs.GetInt("Total Enemies Kill In Mission"+(i/10+1+10));
                        target= PlayerPrefs.GetInt("Total Enemy In Mission "+(i/10+1+10));

                        if(target!=0)
                        {
                            percentage=mission_count*100/target;
                            percentage=Mathf.Clamp(percentage,-10,100);
                            PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                        }
                    }
                }
                break;
                case 3:
                case 13:
                case 23:
                case 33:
                case 43:
                case 53:
                case 63:
                case 73:
                case 83:
                case 93:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0){
                            percentage= TotalHeadshot*100/Target[i];
                        }
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;
                case 4:
                case 14:
                case 24:
                case 34:
                case 44:
                case 54:
                case 64:
                case 74:
                case 84:
                case 94:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0)
                            percentage=sniperCount*100/Target[i];
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;

                case 5:
                case 15:
                case 25:
                case 35:
                case 45:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0)
                            percentage=shotgunCount*100/Target[i];
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;
                case 55:
                case 65:
                case 75:
                case 85:
                case 95:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0)
                            percentage=m4Count*100/Target[i];
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;
                case 6:
                case 16:
                case 26:
                case 36:
                case 46:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0)
                            percentage=ak47Count*100/Target[i];
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;
                // Indices 56 to 96 take their progress from the M1911 kill counter.
                case 56:
                case 66:
                case 76:
                case 86:
                case 96:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0)
                            percentage=m1911Count*100/Target[i];
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;
                case 7:
                case 17:
                case 27:
                case 37:
                case 47:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0)
                            percentage=mp5Count*100/Target[i];
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;
                case 57:
                case 67:
                case 77:
                case 87:
                case 97:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0)
                            percentage=fnpCount*100/Target[i];
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;

                case 9:
                case 19:
                case 29:
                case 39:
                case 49:
                case 59:
                case 69:
                case 79:
                case 89:
                case 99:
                {
                    if(PlayerPrefs.GetInt("TaskCompleted"+i)==0)
                    {
                        if(Target[i]!=0)
                            percentage=distance*100/Target[i];
                        else
                            percentage=0;
                        PlayerPrefs.SetInt("Temp_percentage ="+i,percentage);
                    }
                }
                break;
            }
        }

        // Both lists are rebuilt from empty so the parallel indexing in ShowItems starts at 0.
        items.RemoveRange(0,items.Count);
        quest.Clear();

        totalquest=0;
        // PlayerPref.TotalQuest counts unclaimed quests at 100% or more; Start recounts it here,
        // and ClaimQuest lowers it on each claim.
        PlayerPref.TotalQuest=0;
        foreach(Transform child in transform)
        {
            // Only the child named for the next expected number matches, so rows must sit in
            // hierarchy order quest1 (1), quest1 (2) and so on; a row reached out of order is
            // skipped. Row N is quest index N-1.
            if(child.name=="quest1 ("+ (totalquest+1)+ ")")
            {
                if(PlayerPrefs.GetInt("TaskCompleted"+ totalquest)==0)
                {
                    percentage=PlayerPrefs.GetInt("Temp_percentage ="+ totalquest);
                    if (percentage >= 100)
                    {
                        PlayerPref.TotalQuest++;
                    }
                }
                else
                {
                    // Completed quests get -10, below any real progress, which sorts them last and
                    // makes ShowItems show them as done.
                    percentage=-10;
                }
                quest.Add(child.gameObject);
                // QuestTask and medal are indexed by quest number, so more than 100 matching rows,
                // or fewer medal entries than rows, would throw.
                items.Add(new QuestItem(){ No =totalquest,Percentage = percentage,Task =QuestTask[totalquest],medal= medal[totalquest]});
                totalquest++;
            }
        }

        // OrderByDescending is a stable sort, so equal percentages keep quest-number order;
        // claimable quests come first and completed ones (-10) come last.
        items = items.OrderByDescending(w => w.Percentage).ToList();

        ShowItems("Sorted");

        // Format "00" pads to two digits, e.g. 3 becomes "03".
        TextTotalQuest.text = PlayerPref.TotalQuest.ToString("00");
    }


    /// <summary>
    /// Rebuilds the list from the saved percentages and shows it sorted. Completed quests get -10,
    /// so they sort below every quest in progress and ShowItems shows them in the completed state.
    /// </summary>
    public void resetQuest()
    {
        items.RemoveRange(0,items.Count);
        quest.Clear ();

        // Unlike Start, this neither recomputes percentages nor recounts PlayerPref.TotalQuest;
        // ClaimQuest keeps that count current before calling here.
        totalquest=0;

        foreach(Transform child in transform)
        {
            if(child.name=="quest1 ("+ (totalquest+1)+ ")")
            {
                int _per;
                if(PlayerPrefs.GetInt("TaskCompleted"+ totalquest)==0)
                {
                    _per = PlayerPrefs.GetInt("Temp_percentage ="+ totalquest);
                }
                else
                {
                    _per = -10; 
                }
                quest.Add(child.gameObject);
                items.Add(new QuestItem(){ No =totalquest,Percentage = _per,Task =QuestTask[totalquest],medal= medal[totalquest]});
                totalquest++;
            }
        }
        items = items.OrderByDescending(w => w.Percentage).ToList();

        ShowItems("Sorted");

        TextTotalQuest.text = PlayerPref.TotalQuest.ToString("00");
    }

    /// <summary>
    /// Claim button of a quest at 100%: its hidden sliders "No" and "Price" name the quest and its
    /// medals. The quest is marked completed, the medals are paid, and the list and totals are shown
    /// again.
    /// </summary>
    public void ClaimQuest(GameObject claim)
    {
        // Slider values are floats and the cast truncates; ShowItems wrote whole numbers into
        // these sliders.
        int no    = (int)claim.transform.Find("No").GetComponent<Slider>().value;
        int price = (int)claim.transform.Find("Price").GetComponent<Slider>().value;

        // The completed flag has to be saved before resetQuest runs, because resetQuest reads it
        // to turn this quest into -10.
        PlayerPrefs.SetInt("TaskCompleted"+no,1);
        PlayerPref.TotalMedal += price;
        PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
        // resetQuest does not recount, so this decrement keeps the claimable total in step.
        PlayerPref.TotalQuest--;

        resetQuest();
        // GameObject.Find returns null when no active object is named MM_manager, so that object
        // must be in the scene for the claim to finish.
        GameObject.Find("MM_manager").GetComponent<MM_manager>().ResetDoler();
    }

    void ShowItems(string title)
    {
        // Row i shows items[i]; both lists have the same length because they were filled together.
        for (int i = 0; i < items.Count; i++)
        {
            // Each row is first reset to the in-progress look, because rows are reused for
            // whatever item sorts onto them and may still show another state.
            quest[i].gameObject.transform.Find("slider_percentage").gameObject.SetActive(true);
            quest[i].gameObject.transform.Find("Txt_percent").gameObject.SetActive(true);
            quest[i].gameObject.transform.Find("Completed").gameObject.SetActive(false);
            quest[i].gameObject.transform.Find("GOOD").gameObject.SetActive(false);
            quest[i].gameObject.transform.Find("Text_medal").gameObject.SetActive(true);
            quest[i].gameObject.transform.Find("Claim").gameObject.SetActive(false);
            
            // e.g. 74 shows "74%"; values over 100 are written as they are, but the claim state
            // below hides this text.
            quest[i].gameObject.transform.Find("Txt_percent").GetComponent<Text>().text=items[i].Percentage+ "%";

            quest[i].gameObject.transform.Find("Text_medal").GetComponent<Text>().text="+" +items[i].medal;

            Transform go;
            go=quest[i].gameObject.transform.Find("Claim");
            // The hidden sliders on Claim carry the item's own quest number and medal reward for
            // ClaimQuest, since after sorting the row index no longer equals the quest number.
            go.gameObject.transform.Find("No").GetComponent<Slider>().value=items[i].No;

            go=quest[i].gameObject.transform.Find("Claim");
            go.gameObject.transform.Find("Price").GetComponent<Slider>().value=items[i].medal;

            quest[i].gameObject.transform.Find("slider_percentage").GetComponent<Slider>().value=items[i].Percentage;
            quest[i].gameObject.transform.Find("Task").GetComponent<Text>().text=items[i].Task;
            // Three states by percentage: 100 or more shows the Claim button, 0 to 99 shows
            // progress, and negatives (the -10 of completed quests) show the completed marks and
            // hide the reward.
            if (items[i].Percentage >= 100)
            {
                quest[i].gameObject.transform.Find("slider_percentage").gameObject.SetActive(false);
                quest[i].gameObject.transform.Find("Txt_percent").gameObject.SetActive(false);
                quest[i].gameObject.transform.Find("Claim").gameObject.SetActive(true);

            }
            else if(items[i].Percentage>=0)
            {
                quest[i].gameObject.transform.Find("Completed").gameObject.SetActive(false);
                quest[i].gameObject.transform.Find("slider_percentage").gameObject.SetActive(true);
                quest[i].gameObject.transform.Find("Txt_percent").gameObject.SetActive(true);
            }
            else
            {
                quest[i].gameObject.transform.Find("slider_percentage").gameObject.SetActive(false);
                quest[i].gameObject.transform.Find("Txt_percent").gameObject.SetActive(false);
                quest[i].gameObject.transform.Find("Completed").gameObject.SetActive(true);
                quest[i].gameObject.transform.Find("GOOD").gameObject.SetActive(true);
                quest[i].gameObject.transform.Find("Text_medal").gameObject.SetActive(false);

            }
        }
    }
}
