/*
 * Plays scripted dialogue in the lobby and battle scenes and returns control once a script is
 * done. Story reads the saved Chapter, DungeonType and clear counts to choose a script for the
 * given Type and Day. It writes the script's steps into arr and its placements into the
 * Hashtables, then sends Say. IE_Say works through arr one step at a time, driving the shared chat
 * UI, camera, music and overlay, and passes each placement to Battle_Manager as its step is
 * reached. A Question step parks the run until a select button calls Answer, which rewrites arr
 * and starts a new run. The normal end or Skip then calls ChatEnd, which acts on the StoryType
 * stored by the last Story call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using DG.Tweening;
using TMPro;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

/// <summary>
/// Drives the scripted conversations. A script is an ArrayList of strings, and each string is one
/// step made of commands, such as "Character:Princess_A|Face:Basic|Color:White|Text:...". Story
/// picks and fills a script, Say plays it, Answer continues after a choice, and ChatEnd hands
/// control back to the battle once a script finishes or is skipped.
/// </summary>
public class Chat_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Story sets this before every script. IE_Say reads it on every Character step and ChatEnd
	/// reads it at the end, so a second Story call in the middle of a script changes how the first
	/// one behaves and finishes.
	/// </summary>
	[HideInInspector]
    public string StoryType = string.Empty;
    /// <summary>
    /// Holds the kind of the last Question command, "Practice" or "Review". Answer branches on it,
    /// and it keeps its value until the next Question.
    /// </summary>
    string Question_Type = string.Empty;
    /// <summary>
    /// Holds the code picked in the last answer. The LevelUp step and the Practice follow-up script
    /// use it. An answer value other than "1", "2" or "3" leaves the previous pick in place.
    /// </summary>
    string Selected_Question_Type = string.Empty;
    /// <summary>
    /// These are the codes behind the three choice buttons, in button order. A Review question sets
    /// only the first two, so Answer_3 keeps whatever an earlier Practice question left there.
    /// </summary>
    string Answer_1 = string.Empty;
    string Answer_2 = string.Empty;
    string Answer_3 = string.Empty;

    /// <summary>
    /// Cached in Awake and used by BGMChange for the clip swap, Play and fade-in. BGMOff reaches
    /// the same Sound/Main_Bgm AudioSource through a fresh GameObject.Find on every call instead of
    /// this field, so both commands work on one source. A volume left by one command is therefore
    /// the starting point of the next.
    /// </summary>
    AudioSource Main_Bgm;
    /// <summary>
    /// Story and Answer start every script with SendMessage("Say", arr) on this object rather than
    /// calling Say directly. SendMessage calls Say on each component of the object named
    /// Chat_Manager that defines it, runs synchronously, and by default logs an error when no
    /// receiver is found.
    /// </summary>
    GameObject Chat_Manager;
    GameObject Lang_Manager;
    /// <summary>
    /// LC supplies every line of dialogue through GetText, using keys such as CHAT_12, TEAM_3 or
    /// CHAPTER2_OPEN. Story looks the keys up while it builds a script, so each step string already
    /// holds its final text before IE_Say runs. A change of language after that only affects
    /// scripts built later.
    /// </summary>
    Lang_Manager_Cntr LC;
    /// <summary>
    /// Used in this class only to send achievement names from the chapter 0 post-battle scenes, by
    /// SendMessage with the key name as the argument.
    /// </summary>
    GameObject GPGS;
    /// <summary>
    /// CanvasChat holds ChatWindow, with Portrait, Txt_Chat and Button_Skip, and a Black image used
    /// as a click blocker. CanvasSelect holds SelectWindow and its three buttons. CanvasMain holds
    /// a separate Black image that BlackOn and BlackOff fade. All three are looked up once in
    /// Awake, but the blocker is reached again by name on each use.
    /// </summary>
    GameObject CanvasChat;
    GameObject CanvasSelect;
    GameObject CanvasMain;
    /// <summary>
    /// The camera carries the Blur component toggled by the blur commands and by IE_Say's start and
    /// end. Its x position is what the BattleEnd speaker pans and the CharacterZoom command move,
    /// always along x alone.
    /// </summary>
    GameObject MainCamera;

    /// <summary>
    /// Seconds to hold the current step after its commands have run. It stays zero unless the step
    /// contained a Text command.
    /// </summary>
    float Chat_Time = 0f;
	/// <summary>
	/// Chat_Sound is a GameObject that is switched on by each Text command and off by ChatTextEnd
	/// or by Skip. The normal end of a run does not touch it, so a line's typing sound can outlast
	/// the run only until its own ChatTextEnd fires.
	/// </summary>
	GameObject Chat_Sound;
    /// <summary>
    /// Character holds the portrait found by the last Character command. It is a field, so it
    /// carries over between steps and between runs, and the hide at the top of each step acts on
    /// it. Face holds the Face child last given a sprite.
    /// </summary>
    GameObject Character;
    GameObject Face;
    /// <summary>
    /// There is only one script list. Say hands this same object to IE_Say by reference, so the
    /// coroutine iterates the very list that Story and Answer clear and refill. Rebuilding it while
    /// a script is playing changes the steps still to come.
    /// </summary>
    System.Collections.ArrayList arr = new System.Collections.ArrayList();
    /// <summary>
    /// These are the line-up tables. ht, ht2 and ht3 go to SetStoryPrincess, and ht11 and ht12 go
    /// to SetStoryEnemy. Each maps a character code to a position point name. A table is read when
    /// its SetPrincess or SetEnemy step runs, not when the script is built, so it must keep its
    /// contents until that step is reached. Hashtable.Add throws on a key that is already present,
    /// which is why every fill starts with Clear.
    /// </summary>
    System.Collections.Hashtable ht = new System.Collections.Hashtable();
    /// <summary>
    /// ht2 and ht3 hold the second and third princess line-ups for scripts that change scene
    /// part-way through. They are sent only when a SetPrincess2 or SetPrincess3 step is reached.
    /// </summary>
    System.Collections.Hashtable ht2 = new System.Collections.Hashtable();
    System.Collections.Hashtable ht3 = new System.Collections.Hashtable();
    /// <summary>
    /// ht11 and ht12 hold enemy placements. Of the scripts here, only day 60 touches them, filling
    /// ht11 with Boss_B and clearing ht12.
    /// </summary>
    System.Collections.Hashtable ht11 = new System.Collections.Hashtable();
    System.Collections.Hashtable ht12 = new System.Collections.Hashtable();

    /// <summary>
    /// This caches scene objects by name. GameObject.Find returns only active objects, so Sound,
    /// Chat_Manager, Lang_Manager, GPGS, the three canvases and MainCamera must be active when this
    /// runs. Main_Bgm and Chat_Sound are reached through Transform.Find, which also finds inactive
    /// children. A missing top-level object makes this method throw.
    /// </summary>
    void Awake () {
        // Sound is looked up twice. Main_Bgm keeps its AudioSource component for playback, while
        // Chat_Sound below keeps the GameObject itself so that it can be switched on and off with
        // SetActive.
        Main_Bgm = GameObject.Find("Sound").transform.Find("Main_Bgm").GetComponent<AudioSource>();
        Chat_Manager = GameObject.Find("Chat_Manager");
        // Reading gameObject from a GameObject returns that same object, so Lang_Manager is simply
        // the object found by name. LC is taken from it on the next line.
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();
        this.GPGS = GameObject.Find("GPGS");
        CanvasChat = GameObject.Find("CanvasChat");
        CanvasSelect = GameObject.Find("CanvasSelect");
        CanvasMain = GameObject.Find("CanvasMain");
        MainCamera = GameObject.Find("MainCamera");
        Chat_Sound = GameObject.Find("Sound").transform.Find("Chat_Sound").gameObject;
    }

    /// <summary>
    /// Entry point for every script. Story and Answer reach it through SendMessage("Say", arr).
    /// </summary>
    public void Say(System.Collections.ArrayList arr_Say){
        // Started by name on purpose. Only a coroutine started with a string can be stopped by
        // StopCoroutine("IE_Say"), and both the Question command and Skip rely on that call. That
        // call stops every IE_Say running on this object, not just the newest one.
        StartCoroutine("IE_Say", arr_Say);
    }

    /// <summary>
    /// Plays a script one step at a time. Each step hides the previous portrait, runs its commands
    /// from left to right and then waits Chat_Time. After the last step it closes the window, frees
    /// the click blocker, drops the blur and calls ChatEnd. An empty list goes straight to that
    /// clean-up, so ChatEnd is still called.
    /// </summary>
    IEnumerator IE_Say(System.Collections.ArrayList arr_Say){
        // CharacterName and ChatText are locals of one run, while Character is a field left over
        // from the previous run. Both locals start as LC's CHAT_ text, so a Face command placed
        // before any Character command in a run would build its sprite path from that text and the
        // old portrait.
        string CharacterName = LC.GetText("CHAT_");
        string ChatText = LC.GetText("CHAT_");
        
        // Outside BattleEnd, the scene behind the dialogue is blurred. BattleEnd keeps the scene
        // sharp for the camera pans and starts with every portrait hidden.
        if(StoryType != "BattleEnd"){
            // The blur goes on at the start of every run whose StoryType is not BattleEnd, whether
            // the run came from Story or from Answer. A Lobby run that should start sharp has to
            // send BlurOff, as the Review follow-up does.
            MainCamera.GetComponent<Blur>().enabled = true;
        } else{
            // Every child of Portrait is switched off one by one. The loop re-reads childCount and
            // repeats the Find chain on each pass, so the count is taken from the live hierarchy.
            for(int i=0;i<CanvasChat.transform.Find("ChatWindow").Find("Portrait").childCount;i++){
                CanvasChat.transform.Find("ChatWindow").Find("Portrait").GetChild(i).gameObject.SetActive(false);
            }
        }

        // One iteration per step.
        for(int i=0;i<arr_Say.Count;i++){
            // The text box is reset to the CHAT_ entry before the commands run, so a step without
            // Text does not keep showing the previous line.
            ChatText = LC.GetText("CHAT_");
            CanvasChat.transform.Find("ChatWindow").Find("Txt_Chat").GetComponent<Text>().text = LC.GetText("CHAT_");
            // Reset so that a step without Text moves on after a single frame.
            Chat_Time = 0f;

            // The previous speaker's portrait is hidden at every step but keeps its reference.
            // Only a later Face command shows a portrait again.
            if(Character != null){
                // A speaker who talks again in the next step is hidden here and shown again by
                // Face in the same frame, because no command between them yields. No frame is
                // drawn with the portrait missing.
                Character.SetActive(false);
            }

            // Blocks clicks on whatever lies under the chat canvas while a script plays. It is
            // released by a Question, by the normal end and by Skip.
            GameObject.Find("CanvasChat").transform.Find("Black").GetComponent<Image>().raycastTarget = true;
            
            // Each step is split on '|' into commands, and each command on ':' into a name and
            // arguments. Localised text is appended raw, so a ':' inside a line cuts the shown
            // text there, because only oneValue[1] is used. A '|' inside a line would start a new
            // command. Unknown command names are ignored.
            string[] loadedString = arr_Say[i].ToString().Split('|');
            for (int j = 0; j < loadedString.Length; j++)  {
                string[] oneValue = loadedString[j].Split(':');
                // The commands of one step run in the order written and in the same frame, unless
                // one of them yields. BlackOn, BlackOff and Attack are the commands that yield
                // partway through a step.
                switch(oneValue[0])
                {
                    // This must come before Face in the same step, because Face uses the portrait
                    // and name found here.
                    case "Character" :
                        // The name is used exactly as written, for example Princess_A, in three
                        // ways below: as a scene object name for the BattleEnd pan, as a Portrait
                        // child name, and as the prefix of the sprite paths.
                        CharacterName = oneValue[1];
                        // On BattleEnd, a scene object with the speaker's exact name must exist
                        // and be active, or GameObject.Find returns null and this throws. The
                        // camera ends 2.5 units right of a speaker whose x scale is negative and 5
                        // units right of one facing the other way. The move takes 0.5 s and the
                        // step does not wait for it.
                        if(StoryType.Equals("BattleEnd")){
                            // For example, a Princess_C object at x = 10 with a negative x scale
                            // sends the camera to 12.5, and one with a positive scale sends it to
                            // 15. Each GameObject.Find here searches the whole scene again.
                            if(GameObject.Find(CharacterName).transform.localScale.x<0){
                                MainCamera.transform.DOMoveX(GameObject.Find(CharacterName).transform.position.x+2.5f, 0.5f).SetEase(Ease.InExpo);
                            } else {
                                MainCamera.transform.DOMoveX(GameObject.Find(CharacterName).transform.position.x+5f, 0.5f).SetEase(Ease.InExpo);
                            }
                        }

                        // Portrait children are named after the character. A name with no matching
                        // portrait leaves Character null, so the Face that follows is skipped and
                        // the line shows without a portrait.
                        if(CanvasChat.transform.Find("ChatWindow").Find("Portrait").Find(CharacterName) != null){
                            // For Princess_A the base sprite path is
                            // Sprite/Princess/Portrait/Princess_A_Idle. Resources.Load returns
                            // null for a missing asset, which leaves the Image without a sprite
                            // rather than throwing.
                            Character = CanvasChat.transform.Find("ChatWindow").Find("Portrait").Find(CharacterName).gameObject;
                            // The base sprite is reset to "<name>_Idle" from Resources before the
                            // face is applied. The path must match the asset name exactly.
                            Character.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Princess/Portrait/" + CharacterName + "_Idle");
                        } else{
                            // With Character null, a later Face in this step is ignored. A later
                            // step that has Face but no Character is ignored too, until another
                            // Character command finds a portrait.
                            Character = null;
                        }

                        break;
                    // This loads "<name>_<face>" onto the portrait's Face child, for example
                    // "Princess_A_Angry", and only then shows the portrait. Without an earlier
                    // Character command in the same step, it reuses the previous speaker's
                    // portrait and name. Each portrait needs a child called Face.
                    case "Face" :
                        if(Character != null){
                            // The Face child is found under the current portrait each time and
                            // kept in the Face field. Only its sprite changes, while the _Idle
                            // base sprite set by Character stays beneath it.
                            Face = Character.transform.Find("Face").gameObject;
                            Face.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Princess/Portrait/" + CharacterName + "_" + oneValue[1]);
                            Character.SetActive(true);
                        }

                        break;
                    // Opens the chat window again, which a Question may have hidden, starts the
                    // typing sound and types the line over 1 s. ChatTextEnd mutes the sound once
                    // the typing completes.
                    case "Text" :
                        // Reopening the window here is what brings the dialogue back after a
                        // Question hid it, for example on the trainee's line in a practice
                        // follow-up. The same window is closed again by the end of the run or by
                        // Skip.
                        CanvasChat.transform.Find("ChatWindow").gameObject.SetActive(true);
                        Chat_Sound.SetActive(true);
                        ChatText = oneValue[1];
                        // The hold time grows with line length: 2 s plus 0.12 s per character. A
                        // 25-character line holds for 2 + 25 × 0.12 = 5 s, and a 50-character line
                        // for 8 s. The 1 s typing animation runs inside this time, not on top of
                        // it.
                        Chat_Time = 2f + ChatText.Length*0.12f;
                        // DOText writes ChatText into Txt_Chat over 1 s, starting from the CHAT_
                        // text placed at the top of the step. The hold is never under 2 s, which
                        // is twice the typing time, so the typing and its ChatTextEnd callback are
                        // due within the same step.
                        CanvasChat.transform.Find("ChatWindow").Find("Txt_Chat").GetComponent<Text>().DOText(ChatText, 1f).OnComplete(ChatTextEnd);

                        break;
                    // Sets the colour of the text box for this step and later ones. "Red" gives an
                    // orange tone, "Black" gives black, and any other value, including a misspelt
                    // one, gives white.
                    case "Color" :
                        // The colour applies to the whole Txt_Chat label and stays until another
                        // Color command changes it. Every dialogue line built in this class sends
                        // Color:White, so a Red or Black line written into a script would need a
                        // White after it.
                        switch(oneValue[1])
                        {
                            case "Red" :
                                // Color32 takes bytes, so 255, 132, 0, 255 is full red, about half
                                // green, no blue and full opacity.
                                CanvasChat.transform.Find("ChatWindow").Find("Txt_Chat").GetComponent<Text>().color = new Color32(255, 132, 0, 255);
                                break;
                            case "Black" :                    
                                CanvasChat.transform.Find("ChatWindow").Find("Txt_Chat").GetComponent<Text>().color = Color.black;
                                break;
                            default :
                                CanvasChat.transform.Find("ChatWindow").Find("Txt_Chat").GetComponent<Text>().color = Color.white;
                                break;
                        }

                        break;
                    // The fade takes 1 s and the step waits that same second, so the commands
                    // after it run only once the screen is fully clear or fully black. Scripts
                    // depend on this to swap line-ups and backgrounds unseen: BlackOn, then
                    // SetPrincess, then BlackOff.
                    case "BlackOff" :
                        // This fades the overlay on the main canvas, not the click blocker on the
                        // chat canvas.
                        CanvasMain.transform.Find("Black").GetComponent<Image>().DOFade(0, 1.0f);
                        yield return new WaitForSeconds(1.0f);
                        break;
                    case "BlackOn" :
                        // An alpha of 1 makes the overlay fully opaque, so whatever the next steps
                        // place or change is hidden until a BlackOff fades it away.
                        CanvasMain.transform.Find("Black").GetComponent<Image>().DOFade(1, 1.0f);
                        yield return new WaitForSeconds(1.0f);
                        break;
                    // BlurOn and BlurOff take effect at once and do not wait.
                    case "BlurOff" :
                        MainCamera.GetComponent<Blur>().enabled = false;
                        break;
                    case "BlurOn" :
                        MainCamera.GetComponent<Blur>().enabled = true;
                        break;
                    // This fades the music to 0 over 2 s and does not wait. In the usual opening
                    // (BGMOff, BlurOff, BlackOn, SetPrincess, BlackOff), the two 1 s fades add up
                    // to at least the same 2 s, so the music is silent by the time BGMChange runs.
                    case "BGMOff" :
                        GameObject.Find("Sound").transform.Find("Main_Bgm").GetComponent<AudioSource>().DOFade(0, 2.0f);
                        break;
                    // Loads "Sound/BGM/<name>" from Resources, restarts playback and fades up to
                    // the saved MusicVolume in 0.5 s. The fade starts from whatever volume BGMOff
                    // left, so without a BGMOff first the new clip starts at the current level.
                    case "BGMChange" :
                        // For example, BGMChange:Hope loads Sound/BGM/Hope. A missing clip loads
                        // as null, so Play has nothing to play. Play on a source that is already
                        // playing starts the clip again from its beginning.
                        Main_Bgm.clip = Resources.Load<AudioClip>("Sound/BGM/" + oneValue[1]);
                        Main_Bgm.Play();
                        // The volume setting is read again each time, so a changed setting applies
                        // from the next BGMChange on.
                        Main_Bgm.DOFade(ObscuredPrefs.GetFloat("MusicVolume"), 0.5f).SetEase(Ease.InExpo);
                        break;
                    // Hands over ht by reference. Battle_Manager must exist, or GameObject.Find
                    // returns null and this throws. SendMessage also reports an error if no
                    // SetStoryPrincess receiver is found.
                    case "SetPrincess" :
                        // SendMessage is synchronous, so SetStoryPrincess finishes inside this
                        // step. When the step sits between BlackOn and BlackOff, its changes
                        // happen while the overlay is opaque.
                        GameObject.Find("Battle_Manager").SendMessage("SetStoryPrincess", ht);
                        break;
                    // ht2 and ht3 let one script place up to three line-ups in a row, each read
                    // only when its own step is reached.
                    case "SetPrincess2" :
                        GameObject.Find("Battle_Manager").SendMessage("SetStoryPrincess", ht2);
                        break;
                    case "SetPrincess3" :
                        GameObject.Find("Battle_Manager").SendMessage("SetStoryPrincess", ht3);
                        break;
                    // Enemy placement comes from ht11 and ht12, filled the same way as the
                    // princess tables, code to position point.
                    case "SetEnemy" :
                        // This is the same handover as SetPrincess, but to SetStoryEnemy, with
                        // ht11 passed by reference. The same rule applies: Battle_Manager must
                        // exist when the step runs.
                        GameObject.Find("Battle_Manager").SendMessage("SetStoryEnemy", ht11);
                        break;
                    case "SetEnemy2" :
                        GameObject.Find("Battle_Manager").SendMessage("SetStoryEnemy", ht12);
                        break;

                    // Shows the text for 2 s through System_Manager. This step does not wait, so
                    // without a Text command in it the script moves on at once.
                    case "SystemMessage" :
                        // The arguments passed are the message text, the number 2.0 and the colour
                        // name White. ToString on a string returns the same string.
                        GameObject.Find("System_Manager").GetComponent<System_Manager_Cntr>().BattleMessage((oneValue[1]).ToString(), 2.0f, "White");
                        break;
                    case "BGChange" :
                        // For example, BGChange:Arena sends "Arena" to SetBattleBackGround on
                        // Battle_Manager. As with SetPrincess, Battle_Manager must be found or
                        // this throws. When the step sits under BlackOn, the swap is hidden.
                        GameObject.Find("Battle_Manager").SendMessage("SetBattleBackGround", (oneValue[1]).ToString());
                        break;
                    // Moves the camera so its x equals the named object's x plus the given offset.
                    // "CharacterZoom:Bag:3" puts it 3 units right of Bag. The object must exist
                    // and be active, or this throws. The offset goes through float.Parse with the
                    // current culture, and whole numbers such as 3 and 0 parse the same
                    // everywhere. The step does not wait for the 0.5 s move.
                    case "CharacterZoom" :
                        // Only x changes, while y and z keep their values. A zoom written without
                        // its third part, such as "CharacterZoom:Bag", throws
                        // IndexOutOfRangeException and ends the run without ChatEnd.
                        MainCamera.transform.DOMoveX(GameObject.Find((oneValue[1]).ToString()).transform.position.x+float.Parse((oneValue[2]).ToString()), 0.5f).SetEase(Ease.InExpo);
                        break;
                    // Expects "Question:Practice:x:y:z" with three codes, or
                    // "Question:Review:Y:N". A Review question writes fixed Yes and No labels and
                    // ignores its extra arguments.
                    case "Question" :
                        // Question_Type is stored first so that Answer, which runs later from a
                        // button, knows which follow-up to build. A type other than Practice or
                        // Review changes no button, but the lines after the switch still open the
                        // select window and stop the run.
                        Question_Type = (oneValue[1]).ToString();
                        switch(Question_Type)
                        {
                            case "Practice" :
                                // The button shows the display name, while Answer_n keeps the
                                // code. Answer later uses that code as a table key and in the
                                // object name Princess_<code>.
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_1").Find("Text").GetComponent<Text>().text = Common.getPrincessName((oneValue[2]).ToString());
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_2").Find("Text").GetComponent<Text>().text = Common.getPrincessName((oneValue[3]).ToString());
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_3").Find("Text").GetComponent<Text>().text = Common.getPrincessName((oneValue[4]).ToString());
                                Answer_1 = (oneValue[2]).ToString();
                                Answer_2 = (oneValue[3]).ToString();
                                Answer_3 = (oneValue[4]).ToString();

                                // All three buttons are switched on here, which undoes the
                                // Select_3 hide that an earlier Review question leaves behind.
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_1").gameObject.SetActive(true);
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_2").gameObject.SetActive(true);
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_3").gameObject.SetActive(true);

                                break;
                            // Only two buttons are used here, so Select_3 is hidden.
                            case "Review" :
                                // These labels are fixed strings, not LC text, so they read the
                                // same whatever language LC is serving.
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_1").Find("Text").GetComponent<Text>().text = "Yes";
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_2").Find("Text").GetComponent<Text>().text = "No";
                            
                                // Y and N are the codes that Answer compares in its Review branch.
                                // Any other value there would only skip the store step.
                                Answer_1 = "Y";
                                Answer_2 = "N";

                                CanvasSelect.transform.Find("SelectWindow").Find("Select_1").gameObject.SetActive(true);
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_2").gameObject.SetActive(true);
                                CanvasSelect.transform.Find("SelectWindow").Find("Select_3").gameObject.SetActive(false);

                                break;
                        }

                        // Hides the chat window and frees the click blocker so that the select
                        // buttons can be pressed.
                        CanvasSelect.transform.Find("SelectWindow").gameObject.SetActive(true);
                        CanvasChat.transform.Find("ChatWindow").gameObject.SetActive(false);
                        GameObject.Find("CanvasChat").transform.Find("Black").GetComponent<Image>().raycastTarget = false;
                        
                        // This ends the current run. The remaining commands of this step still
                        // execute, but the coroutine stops at its next yield, so the clean-up and
                        // ChatEnd at the bottom are not reached. Play continues only when a select
                        // button calls Answer, which builds and starts a new script.
                        StopCoroutine("IE_Say");
                        break;
                    // Triggers Attack on the Team child Princess_<code> and waits 0.5 s. Team and
                    // that child must exist. Five Attack steps in a row take 5 × 0.5 = 2.5 s plus
                    // one frame per step.
                    case "Attack" :
                        // For example, Attack:B finds Team/Princess_B and sets its Animator's
                        // Attack trigger. Transform.Find also reaches an inactive child, but the
                        // child must exist and carry an Animator, or the call throws and the run
                        // ends without ChatEnd.
                        GameObject.Find("Team").transform.Find("Princess_"+(oneValue[1]).ToString()).gameObject.GetComponent<Animator>().SetTrigger("Attack");
                        yield return new WaitForSeconds(0.5f);
                        break;
                    // Uses the code from the last answer, so it makes sense only in a script
                    // started by Answer.
                    case "LevelUp" :
                        // For example, pressing the second button on Question:Practice:B:C:D sets
                        // Selected_Question_Type to C, so StoryLevelUp is sent to Team/Princess_C.
                        // Without any earlier answer, the object name would be Princess_ followed
                        // by the empty default.
                        GameObject.Find("Team").transform.Find("Princess_"+Selected_Question_Type).gameObject.SendMessage("StoryLevelUp");
                        break;
                    // SkipOn and SkipOff show or hide the skip button from this step on, for the
                    // rest of the script.
                    case "SkipOff" :
                        // Button_Skip keeps its state when a run ends, because neither the normal
                        // end nor Skip touches it. The next run shows or hides the button
                        // according to whatever SkipOn or SkipOff ran last.
                        CanvasChat.transform.Find("ChatWindow").Find("Button_Skip").gameObject.SetActive(false);
                        break;
                    case "SkipOn" :
                        CanvasChat.transform.Find("ChatWindow").Find("Button_Skip").gameObject.SetActive(true);
                        break;
                }
            }

            // WaitForSeconds counts scaled time, so SpeedChange shortens the hold. At a speed of
            // 2, a 5 s hold passes in 2.5 s of real time. With Chat_Time at 0 the step still waits
            // one frame.
            yield return new WaitForSeconds(Chat_Time);
            // Any speed set with SpeedChange lasts only until the current step's wait ends,
            // because every step returns the game to normal speed.
            Time.timeScale = 1;
        }

        // This is the same clean-up Skip performs. The chat sound is left to ChatTextEnd here.
        CanvasChat.transform.Find("ChatWindow").gameObject.SetActive(false);
        GameObject.Find("CanvasChat").transform.Find("Black").GetComponent<Image>().raycastTarget = false;
        MainCamera.GetComponent<Blur>().enabled = false;
        // ChatEnd runs last, after the window, blocker and blur are cleared, so the battle start
        // or result screen it triggers begins with the chat fully closed.
        ChatEnd();
    }

    /// <summary>
    /// Called by the select buttons with "1", "2" or "3". It hides the select window, records the
    /// chosen code and starts the follow-up script. When that script ends, its ChatEnd closes the
    /// whole conversation.
    /// </summary>
    public void Answer(string Type){
        // The select window closes first, whichever button was pressed and whatever Type holds, so
        // the buttons are gone before the follow-up run starts.
        CanvasSelect.transform.Find("SelectWindow").gameObject.SetActive(false);

        // Type arrives as text. For example, "2" after Question:Practice:B:C:D picks C, and "2"
        // after Question:Review picks N.
        switch(Type)
        {
            case "1" :
                Selected_Question_Type = Answer_1;
                break;
            case "2" :
                Selected_Question_Type = Answer_2;
                break;
            case "3" :
                Selected_Question_Type = Answer_3;
                break;
        }

        Chat_Time = 0f;

        // Question_Type comes from the most recent Question step. A value other than Practice or
        // Review builds no follow-up, so no run starts and ChatEnd is not called for this
        // conversation.
        switch(Question_Type)
        {
            // This rebuilds ht with A on enemy point 1 and the chosen trainee on princess point 3.
            // Hashtable.Add throws if the chosen code is "A", so A must never be one of the
            // offered codes.
            case "Practice" :
                // ht is overwritten here, so the day's line-up that Story put in ht, already
                // placed before the question, is gone. For example, choosing C gives A on enemy
                // point 1 and C on princess point 3, and no one else.
                ht.Clear();
                ht.Add("A", "PositionPoint_Enemy_1");
                ht.Add(Selected_Question_Type, "PositionPoint_Princess_3");

                // The follow-up fades out, swaps in the two-person line-up under black, fades back
                // with the practice music, shows the trainee's line, plays five attacks and then
                // levels the trainee up.
                arr.Clear();
                // StoryType is still the value from the Story call that asked the question, which
                // is BattleEnd on the practice days. The new run therefore starts with portraits
                // hidden and no blur, and its Character step pans the camera to the scene object
                // named Princess_<code>, which must be active.
                arr.Add("BGMOff");
                arr.Add("BlurOff");
                arr.Add("BlackOn");
                arr.Add("SetPrincess");
                arr.Add("BlackOff");
                arr.Add("BGMChange:Practice");
                // For the portrait to show, a portrait child named Princess_<code> must exist.
                arr.Add("Character:Princess_"+Selected_Question_Type+"|Face:Basic|Color:White|Text:!!!!!");
                // The attacks start after the hold of the "!!!!!" line. That line has five
                // characters, so its hold is 2 + 5 × 0.12 = 2.6 s.
                arr.Add("Attack:"+Selected_Question_Type);
                arr.Add("Attack:"+Selected_Question_Type);
                arr.Add("Attack:"+Selected_Question_Type);
                arr.Add("Attack:"+Selected_Question_Type);
                arr.Add("Attack:"+Selected_Question_Type);
                // LevelUp is the last step, so once StoryLevelUp is sent, the run closes the chat
                // and calls ChatEnd. With StoryType BattleEnd, that shows the win result.
                arr.Add("LevelUp");
                // A fresh IE_Say starts on the rewritten arr. The run stopped by the Question is
                // already gone, so only this run reads the list.
                Chat_Manager.SendMessage("Say", arr);
                break;
            // Every Review question built in this class comes from a Lobby script, so StoryType is
            // Lobby here, and ChatEnd does nothing when the follow-up ends.
            case "Review" :
                switch(Selected_Question_Type)
                {
                    case "Y" :            
                        // Stored before the store page opens, so the day 50, 70 and 90 prompts are
                        // not offered again once Yes is chosen. No is not stored; those prompts
                        // are limited by Review_Count instead.
                        ObscuredPrefs.SetString("Review_YN", "Y");
                        // The Free flag picks between the two store pages.
                        if(Data_Manager_Cntr.Free.Equals("Y")){
                            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dungeon_princess_ad");
                        } else{
                            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dungeon_princess");
                        }
                        break;
                    // No is not stored, and no page opens. The short follow-up below still runs,
                    // so the chat closes the same way for both answers.
                    case "N" :            
                        break;
                }

                // Both answers end with the same short script, which clears the blur and the black
                // overlay before ChatEnd runs.
                arr.Clear();
                // Because StoryType is Lobby, IE_Say turned the blur on as this run started. This
                // first step turns it off one frame later, and BlackOff then spends 1 s fading the
                // main overlay to clear.
                arr.Add("BlurOff");
                arr.Add("BlackOff");
                Chat_Manager.SendMessage("Say", arr);
                break;
        }
    }

    /// <summary>
    /// Completion callback of the 1 s typing tween. The rest of the hold time passes without the
    /// typing sound.
    /// </summary>
    public void ChatTextEnd(){
        // The sound object is switched off, not paused, and the next Text command switches it on
        // again. Skip switches it off as well, in case a line is cut off mid-typing.
        Chat_Sound.SetActive(false);
    }

    /// <summary>
    /// Skip button. It stops the script wherever it is, restores normal speed and the state a
    /// normal end leaves, then calls ChatEnd, so the battle starts or the result shows as if the
    /// script had finished. Steps not yet run, including line-up swaps and music changes, never
    /// happen.
    /// </summary>
    public void Skip(){
        // The speed is restored before the run is stopped, because the run's own reset after each
        // hold is never reached once it stops. For example, a skip at speed 2 still leaves the
        // game at 1.
        Time.timeScale = 1;
        // Running tweens are not stopped here. A line still being typed keeps writing into the
        // hidden window, and a camera pan or music fade in progress carries on to its end.
        StopCoroutine("IE_Say");
        // Button_Skip is a child of ChatWindow, so while a Question has the window hidden, the
        // skip button is hidden with it and cannot be pressed.
        CanvasChat.transform.Find("ChatWindow").gameObject.SetActive(false);
        GameObject.Find("CanvasChat").transform.Find("Black").GetComponent<Image>().raycastTarget = false;
        // Switched off here because ChatTextEnd may not have fired yet when the skip comes during
        // typing. If it fires later, it only switches the sound off again.
        Chat_Sound.SetActive(false);
        MainCamera.GetComponent<Blur>().enabled = false;
        ChatEnd();
    }

    /// <summary>
    /// Hands control back after a script. For Battle, it records the start time and starts the
    /// battle. For BattleEnd, it shows the win result. For Lobby and any other type, it does
    /// nothing.
    /// </summary>
    public void ChatEnd(){
        // StoryType is whatever the last Story call stored. Answer and Skip never change it, so a
        // follow-up run ends the same way as the run that asked the question.
        switch(StoryType)
        {
            case "Battle" :
                // This records the local clock time when the pre-battle talk ends, not when the
                // battle scene was loaded.
                GameObject.Find("Battle_Manager").GetComponent<Battle_Manager_Cntr>().BattleStartTime = System.DateTime.Now;
                GameObject.Find("Battle_Manager").GetComponent<Battle_Manager_Cntr>().BattleStart_Slow(1.0f);
                break;
            case "BattleEnd" :
                // Started by name with the argument "Win".
                GameObject.Find("Battle_Manager").GetComponent<Battle_Manager_Cntr>().StartCoroutine("IE_ShowResult", "Win");
                break;
        }
    }

    /// <summary>
    /// Chooses the script from the saved Chapter, the Type ("Lobby", "Battle" or "BattleEnd") and
    /// the Day, fills arr and any line-up tables, then starts it. Day is compared as text, so "1"
    /// matches and "01" does not. A Chapter other than 0 or 1, or a Lobby day with no case, starts
    /// nothing. Battle and BattleEnd always start some script, an empty one at worst, so ChatEnd
    /// still runs for them.
    /// </summary>
    public void Story(string Day, string Type){
        // StoryType is stored before any choice or early return. Even a Lobby day with no script
        // replaces the previous value, and the next ChatEnd reads the new one.
        StoryType = Type;

        // Chapter 0 lasts until the Dungeon Z finale below sets the chapter to 1.
        switch(ObscuredPrefs.GetInt("Chapter"))
        {
            case 0 :
                // Type is matched exactly, so a Type in a different case, such as "battle",
                // matches nothing and starts no script.
                switch(Type)
                {
                    // Lobby scripts place no line-up and end with nothing to hand back, because
                    // ChatEnd ignores Lobby.
                    case "Lobby" :
                        // Lobby days are matched as text against "1", "3", "18", "25", "36", "50",
                        // "70" and "90". Any other day leaves arr untouched and starts nothing.
                        switch(Day)
                        {
				            // First lobby talk. The zoom targets Bag, Merchant, DungeonDoor and
				            // CameraCenter must exist as active objects in the lobby scene.
				            // "CameraCenter:0" returns the camera to that object.
				            case "1" :
                                // arr.Clear runs before each fill. Without it, the new steps would
                                // be appended after the steps of the last script.
                                arr.Clear();
                                // Each dialogue step lists Character, Face, Color and Text in that
                                // order, so the Character lookup runs before Face needs it and the
                                // colour is set before the line is typed.
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1"));
                                arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_2"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_3"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_4"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_5"));
                                // The blur is dropped before the zooms so that the objects can be
                                // seen.
                                arr.Add("BlurOff");
                                // The three zooms put the camera 3 units right of Bag, Merchant
                                // and DungeonDoor in turn. Each move takes 0.5 s and runs while
                                // the next line starts its hold.
                                arr.Add("CharacterZoom:Bag:3");
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_6"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_7"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_8"));
                                
                                // The Merchant zoom and its line play only where Market is "G".
                                if(Data_Manager_Cntr.Market.Equals("G")){
                                    arr.Add("CharacterZoom:Merchant:3");
                                    arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_9"));
                                }
                                
                                arr.Add("CharacterZoom:DungeonDoor:3");
                                arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_10"));
                                arr.Add("CharacterZoom:CameraCenter:0");
                                arr.Add("SkipOn");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Lobby day 3: three lines from C, then SkipOn.
                            case "3" :
                                arr.Clear();
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_11"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_12"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_13"));
                                arr.Add("SkipOn");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Lobby day 18: two lines from D, then three from A, then SkipOn.
                            case "18" :
                                arr.Clear();
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_14"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_15"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_16"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_17"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_18"));
                                arr.Add("SkipOn");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Lobby day 25: D and C take turns over four lines, then SkipOn.
                            case "25" :
                                arr.Clear();
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_19"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_20"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_21"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_22"));
                                arr.Add("SkipOn");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Lobby day 36: eleven lines among F, C, A, B and D. Unlike the other
                            // lobby talks here, it has no SkipOn step.
                            case "36" :
                                arr.Clear();
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_23"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_24"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_25"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_26"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_27"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_28"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_29"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_30"));
                                arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_31"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_32"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_33"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            case "50" :
                                // The review prompt shows only while Yes has never been chosen and
                                // fewer prompts have been shown than this milestone allows. The
                                // limit is under 1 here, under 2 on day 70 and under 3 on day 90.
                                // For example, a player who sees this prompt and answers No has
                                // Review_Count 1 and still gets the day 70 prompt. Each milestone
                                // shows at most one prompt, so there are three at most in total.
                                if(ObscuredPrefs.GetString("Review_YN") != "Y" && ObscuredPrefs.GetInt("Review_Count")<1){
                                    arr.Clear();
                                    // SkipOn comes first here, so the whole prompt talk can be
                                    // skipped. Skipping reaches ChatEnd without Answer, so nothing
                                    // is stored, but the count has already gone up.
                                    arr.Add("SkipOn");
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_34"));
                                    arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_35"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_36"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_37"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_38"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_39"));
                                    arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_40"));
                                    arr.Add("Character:Princess_C|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_41"));
                                    arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_42"));
                                    // This is the last step. IE_Say stops here, and Answer handles
                                    // the rest.
                                    arr.Add("Question:Review:Y:N");
                                    // SendMessage and StartCoroutine both run the new coroutine up
                                    // to its first yield before returning. The SkipOn step has
                                    // therefore already run when the count below is written.
                                    Chat_Manager.SendMessage("Say", arr);
                                    // The count goes up when the prompt starts, not when it is
                                    // answered, so a prompt that is skipped still uses up its
                                    // turn.
                                    ObscuredPrefs.SetInt("Review_Count", ObscuredPrefs.GetInt("Review_Count")+1);
                                }

                                break;
                            case "70" :
                                // Same rule as day 50, with a limit of 2.
                                if(ObscuredPrefs.GetString("Review_YN") != "Y" && ObscuredPrefs.GetInt("Review_Count")<2){
                                    // Day 70 prompt: nine lines from A and C, then the Review
                                    // question. The count is raised right after Say, as on day 50.
                                    arr.Clear();
                                    arr.Add("SkipOn");
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_43"));
                                    arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_44"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_45"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_46"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_47"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_48"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_49"));
                                    arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_50"));
                                    arr.Add("Character:Princess_C|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_51"));
                                    arr.Add("Question:Review:Y:N");
                                    Chat_Manager.SendMessage("Say", arr);
                                    ObscuredPrefs.SetInt("Review_Count", ObscuredPrefs.GetInt("Review_Count")+1);
                                }
                                
                                break;
                            case "90" :
                                // Same rule as day 50, with a limit of 3.
                                if(ObscuredPrefs.GetString("Review_YN") != "Y" && ObscuredPrefs.GetInt("Review_Count")<3){
                                    // Day 90 prompt: nine lines, then the Review question. This is
                                    // the last milestone, so a third No ends the prompts through
                                    // Review_Count alone.
                                    arr.Clear();
                                    arr.Add("SkipOn");
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_52"));
                                    arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_53"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_54"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_55"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_56"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_57"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_58"));
                                    arr.Add("Character:Princess_A|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_59"));
                                    arr.Add("Character:Princess_C|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_60"));
                                    arr.Add("Question:Review:Y:N");
                                    Chat_Manager.SendMessage("Say", arr);
                                    ObscuredPrefs.SetInt("Review_Count", ObscuredPrefs.GetInt("Review_Count")+1);
                                }
                                
                                break;
                        }
                        break;
                    // Pre-battle scripts end through ChatEnd with StoryType Battle, which records
                    // the start time and starts the fight after the last line or a skip.
                    case "Battle" :
                        // The blur goes on before any script is picked, even when the script turns
                        // out empty. The normal end of IE_Say removes it again.
                        MainCamera.GetComponent<Blur>().enabled = true;

                        // Dungeon Z talks keyed by clear count take precedence over the Day talk
                        // and return early. On clear counts 0, 4 and 49 the Day case is never
                        // played.
                        if(ObscuredPrefs.GetString("DungeonType").Equals("Z")){
                            switch(ObscuredPrefs.GetInt("DungeonClearCount_Z"))
                            {
                                // Clear count 0: eight lines, one each from E, B, G, H, F, D, A
                                // and C in that order.
                                case 0 :
                                    arr.Clear();
                                    arr.Add("Character:Princess_E|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_61"));
                                    arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_62"));
                                    arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_63"));
                                    arr.Add("Character:Princess_H|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_64"));
                                    arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_65"));
                                    arr.Add("Character:Princess_D|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_66"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_67"));
                                    arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_68"));
                                    Chat_Manager.SendMessage("Say", arr);
                                    // return leaves Story at once, skipping both the Day switch
                                    // and the remaining breaks of the enclosing switches.
                                    return;
                                // Clear count 4: five lines, from A, F, B, F and A.
                                case 4 :
                                    arr.Clear();
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_69"));
                                    arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_70"));
                                    arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_71"));
                                    arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_72"));
                                    arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_73"));
                                    Chat_Manager.SendMessage("Say", arr);
                                    return;
                                // Clear count 49: seven lines, three of them from A.
                                case 49 :
                                    arr.Clear();
                                    arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_74"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_75"));
                                    arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_76"));
                                    arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_77"));
                                    arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_78"));
                                    arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_79"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_80"));
                                    Chat_Manager.SendMessage("Say", arr);
                                    return;
                            }
                        }

                        // Pre-battle day talks are dialogue only and place no line-up, so the
                        // battle scene stays as loaded and ChatEnd starts the fight after the last
                        // line.
                        switch(Day)
                        {
                            // Day 1 pre-battle talk: four lines from C, using CHAT_81, CHAT_81_2,
                            // CHAT_82 and CHAT_83 in that order.
                            case "1" :
                                arr.Clear();
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_81"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_81_2"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_82"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_83"));
                                Chat_Manager.SendMessage("Say", arr);
				                break;
                            // Day 2: four lines from C, then one from A.
                            case "2" :
                                arr.Clear();
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_84"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_85"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_86"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_87"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_88"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 3: two lines from B, then one from A.
                            case "3" :
                                arr.Clear();
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_89"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_90"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_91"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 4: C, B and A each speak once, with Angry, Angry and Happy
                            // faces.
                            case "4" :
                                arr.Clear();
                                arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_92"));
                                arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_93"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_94"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 6: D and B take turns over four lines before A closes.
                            case "6" :
                                arr.Clear();
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_95"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_96"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_97"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_98"));
                                arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_99"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 8: D, C, C and D speak in that order.
                            case "8" :
                                arr.Clear();
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_100"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_101"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_102"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_103"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 12: one line from C and one from A.
                            case "12" :
                                arr.Clear();
                                arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_104"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_105"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 16: E and A take turns over five lines, with E first and last.
                            case "16" :
                                arr.Clear();
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_106"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_107"));
                                arr.Add("Character:Princess_E|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_108"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_109"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_110"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 36 pre-battle talk: F and A take turns over five lines. The
                            // lobby day 36 talk is a separate script, chosen when Type is Lobby.
                            case "36" :
                                arr.Clear();
                                arr.Add("Character:Princess_F|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_111"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_112"));
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_113"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_114"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_115"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 81: G and A take turns over five lines, with G first and last.
                            case "81" :
                                arr.Clear();
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_116"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_117"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_118"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_119"));
                                arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_120"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // No talk exists for this day, but an empty script is still started.
                            // IE_Say runs zero steps and goes straight to its clean-up and
                            // ChatEnd, which starts the battle. Without this Say, nothing here
                            // would start the fight.
                            default :
                                arr.Clear();
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                        }

                        break;
                    // Post-battle scenes. Each fills a line-up first, then plays a script that
                    // fades out, places the line-up under black with SetPrincess and fades back,
                    // usually with new music. Because StoryType is BattleEnd, every Character step
                    // pans to that speaker, so an active object with each speaker's name must
                    // exist when that step runs.
                    case "BattleEnd" :
                        // Dungeon Z milestone scenes replace the Day scene on their clear counts
                        // and return early.
                        if(ObscuredPrefs.GetString("DungeonType").Equals("Z")){
                            switch(ObscuredPrefs.GetInt("DungeonClearCount_Z"))
                            {
                                // Clear count 4: F and B stand on princess points 2 and 3, with A
                                // opposite on enemy point 1.
                                case 4 :
                                    ht.Clear();
                                    ht.Add("F", "PositionPoint_Princess_2");
                                    ht.Add("B", "PositionPoint_Princess_3");
                                    ht.Add("A", "PositionPoint_Enemy_1");
                    
                                    // The standard six-step opening, followed by three lines, for
                                    // nine steps in all.
                                    arr.Clear();
                                    arr.Add("BGMOff");
                                    arr.Add("BlurOff");
                                    arr.Add("BlackOn");
                                    arr.Add("SetPrincess");
                                    arr.Add("BlackOff");
                                    arr.Add("BGMChange:Hope2");
                                    arr.Add("Character:Princess_F|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_121"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_122"));
                                    arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_123"));
                                    Chat_Manager.SendMessage("Say", arr);
                                    return;
                                // Finale at clear count 49. Two identical line-ups are placed, and
                                // the second is placed again after a switch to the Landscape
                                // background.
                                case 49 :
                                    // ht places all eight codes from A to H. A, B, C and E go on
                                    // princess points 1, 2, 3 and 7, and G, H, F and D on enemy
                                    // points 1, 2, 3 and 7.
                                    ht.Clear();
                                    ht.Add("A", "PositionPoint_Princess_1");
                                    ht.Add("B", "PositionPoint_Princess_2");
                                    ht.Add("C", "PositionPoint_Princess_3");
                                    ht.Add("E", "PositionPoint_Princess_7");
                                    ht.Add("G", "PositionPoint_Enemy_1");
                                    ht.Add("H", "PositionPoint_Enemy_2");
                                    ht.Add("F", "PositionPoint_Enemy_3");
                                    ht.Add("D", "PositionPoint_Enemy_7");
                    
                                    arr.Clear();
                                    arr.Add("BGMOff");
                                    arr.Add("BlurOff");
                                    arr.Add("BlackOn");
                                    arr.Add("SetPrincess");
                                    arr.Add("BlackOff");
                                    // Ending music starts after the first fade back. No BGMOff
                                    // follows later in this script, so it plays through both
                                    // scenes.
                                    arr.Add("BGMChange:Ending");
                                    arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_124"));
                                    arr.Add("Character:Princess_C|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_125"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_126"));
                                    arr.Add("Character:Princess_E|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_127"));
                                    arr.Add("Character:Princess_H|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_128"));
                                    arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_129"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_130"));
                                    arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_131"));
                                    arr.Add("Character:Princess_H|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_132"));
                                    arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_133"));
                    
                                    // ht2 is filled now but read only when SetPrincess2 is
                                    // reached, after the first half has played.
                                    ht2.Clear();
                                    ht2.Add("A", "PositionPoint_Princess_1");
                                    ht2.Add("B", "PositionPoint_Princess_2");
                                    ht2.Add("C", "PositionPoint_Princess_3");
                                    ht2.Add("E", "PositionPoint_Princess_7");
                                    ht2.Add("G", "PositionPoint_Enemy_1");
                                    ht2.Add("H", "PositionPoint_Enemy_2");
                                    ht2.Add("F", "PositionPoint_Enemy_3");
                                    ht2.Add("D", "PositionPoint_Enemy_7");
                    
                                    // In the second scene the line-up is placed before the
                                    // Landscape background, and both happen while the overlay is
                                    // opaque.
                                    arr.Add("BlackOn");
                                    arr.Add("SetPrincess2");
                                    arr.Add("BGChange:Landscape");
                                    arr.Add("BlackOff");
                                    arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_134"));
                                    arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_135"));
                                    arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_136"));
                                    arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_137"));
                                    arr.Add("Character:Princess_G|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_138"));
                                    arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_139"));
                                    arr.Add("Character:Princess_G|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_140"));
                                    arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_141"));
                                    arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_142"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_143"));
                                    arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_144"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_145"));
                                    arr.Add("Character:Princess_H|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_146"));
                                    arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_147"));
                                    arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_148"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_149"));
                                    arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_150"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_151"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_152"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_153"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_154"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_155"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_156"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_157"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_158"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_159"));
                                    arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_160"));
                                    arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_161"));
                                    arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_162"));
                                    arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_163"));
                                    arr.Add("Character:Princess_B|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_164"));
                                    arr.Add("Character:Princess_F|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_165"));
                                    arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_166"));
                                    arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_167"));
                                    arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_168"));
                                    arr.Add("Character:Princess_E|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_169"));
                                    // The finale has 16 steps before its second scene and 40
                                    // after, for 56 steps in all.
                                    Chat_Manager.SendMessage("Say", arr);

                                    // Progress is written as soon as the finale starts, while its
                                    // lines are still playing. Chapter and SelectedChapter become
                                    // 1, and the day, reward, unconnected and practice counters go
                                    // back to 0. Skipping the finale keeps these values.
                                    ObscuredPrefs.SetInt("Chapter", 1);
                                    // SelectedChapter is written here but not read anywhere in
                                    // this class. From the next Story call on, Chapter reads 1, so
                                    // the chapter 1 branch is taken.
                                    ObscuredPrefs.SetInt("SelectedChapter", 1);
                                    ObscuredPrefs.SetInt("Day", 0);
                                    ObscuredPrefs.SetInt("DayReward" , 0);
                                    ObscuredPrefs.SetInt("DayUnConnect" , 0);
                                    ObscuredPrefs.SetInt("DayPractice" , 0);
                                    // This return also skips the Day switch, so no Day scene is
                                    // added after the finale.
                                    return;
                            }
                        }

                        // Post-battle day scenes. Some days also call GetPrincess and send an
                        // achievement. Both happen as the script starts, not when its
                        // SystemMessage line is shown.
                        switch(Day)
                        {
                            // Day 1: A and C stand on princess points 2 and 3, with B opposite on
                            // enemy point 3.
                            case "1" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Princess_2");
                                ht.Add("C", "PositionPoint_Princess_3");
                                ht.Add("B", "PositionPoint_Enemy_3");
                
                                // Day 1 scene: the standard six-step opening with Hope music,
                                // fourteen lines, and then the TEAM_1 message.
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_170"));
                                arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_171"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_172"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_173"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_174"));
                                arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_175"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_176"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_177"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_178"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_179"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_180"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_181"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_182"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_183"));
                                
                                // The TEAM_1 message is the last step. The grant itself is sent
                                // just below, as the script starts.
                                arr.Add("SystemMessage:"+LC.GetText("TEAM_1"));
                                Chat_Manager.SendMessage("Say", arr);
                                // Item_Manager must exist, or this throws. The code passed to
                                // GetPrincess matches the code in the message above.
                                GameObject.Find("Item_Manager").SendMessage("GetPrincess", "B");
                                
                                // The achievement is sent only while the saved flag is not "Y".
                                // This class reads the flag but never writes it, so the send
                                // repeats on every visit until something else stores "Y".
                                if(ObscuredPrefs.GetString("Achievement_B_Get") != "Y"){
                                    // GPGS receives the key name as the message argument. The
                                    // saved flag checked above and the name sent are the same
                                    // string.
                                    this.GPGS.SendMessage("SendAchievement", "Achievement_B_Get");
                                }

                                break;
                            // Day 2: A stands opposite on enemy point 1, with B and C on princess
                            // points 2 and 3.
                            case "2" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_1");
                                ht.Add("B", "PositionPoint_Princess_2");
                                ht.Add("C", "PositionPoint_Princess_3");
                
                                // Nine lines follow the Hope opening, four of them from A.
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_184"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_185"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_186"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_187"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_188"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_189"));
                                arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_190"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_191"));
                                arr.Add("Character:Princess_B|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_192"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 5: A, B and C stand on princess points 1 to 3, with D opposite
                            // on enemy point 3. D is granted as the script starts.
                            case "5" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Princess_1");
                                ht.Add("B", "PositionPoint_Princess_2");
                                ht.Add("C", "PositionPoint_Princess_3");
                                ht.Add("D", "PositionPoint_Enemy_3");
                
                                // Sixteen lines follow the opening, then the TEAM_2 message.
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope");
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_193"));
                                arr.Add("Character:Princess_B|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_194"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_195"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_196"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_197"));
                                arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_198"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_199"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_200"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_201"));
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_202"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_203"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_204"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_205"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_206"));
                                arr.Add("Character:Princess_B|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_207"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_208"));
                                
                                arr.Add("SystemMessage:"+LC.GetText("TEAM_2"));                    
                                Chat_Manager.SendMessage("Say", arr);
                                GameObject.Find("Item_Manager").SendMessage("GetPrincess", "D");
                                
                                // As with B, the saved flag checked and the achievement name sent
                                // are the same string, Achievement_D_Get.
                                if(ObscuredPrefs.GetString("Achievement_D_Get") != "Y"){
                                    this.GPGS.SendMessage("SendAchievement", "Achievement_D_Get");
                                }

                                break;
                            // Day 7 has two scenes in one script. First A, B and D stand together.
                            // After a second fade, B and D face each other on the Landscape
                            // background. The second BGMOff has the same 2 s fade as the first.
                            case "7" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Princess_1");
                                ht.Add("B", "PositionPoint_Princess_2");
                                ht.Add("D", "PositionPoint_Princess_3");
                
                                // The first scene has no BGMChange, so its three lines play after
                                // the first BGMOff has faded the music to 0.
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_209"));
                                arr.Add("Character:Princess_B|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_210"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_211"));
                
                                // Filled now and read when SetPrincess2 runs, after the first
                                // three lines.
                                ht2.Clear();
                                ht2.Add("B", "PositionPoint_Princess_3");
                                ht2.Add("D", "PositionPoint_Enemy_4");
                
                                // The second scene repeats the setup steps, with SetPrincess2 in
                                // place of SetPrincess and the Landscape background set before
                                // BlackOff.
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess2");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                // Hope2 fades in only for the second scene, starting from the 0
                                // left by the fades before it.
                                arr.Add("BGMChange:Hope2");
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_212"));
                                arr.Add("Character:Princess_B|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_213"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_214"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_215"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_216"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_217"));
                                arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_218"));
                                arr.Add("Character:Princess_D|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_219"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Practice days all follow one pattern. A stands opposite on an enemy
                            // point, the three candidates stand on princess points 1 to 3, and
                            // "Question:Practice:x:y:z" offers those same codes. Answer then
                            // builds the training script from the chosen code.
                            case "9" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("C", "PositionPoint_Princess_2");
                                ht.Add("D", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                // The Arena background is set while the screen is black, between
                                // BlackOn and BlackOff.
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                // CHAT_TRANING is one key shared by every practice day, so each
                                // practice prompt shows the same line before its question.
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                // The chosen code must name a Team child Princess_<code> for the
                                // Attack and LevelUp steps that follow, and must not be A.
                                arr.Add("Question:Practice:B:C:D");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 11: only A on enemy point 4 and C on princess point 3 are
                            // placed.
                            case "11" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_4");
                                ht.Add("C", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                // Comic music plays under six lines, with C and A taking turns.
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_220"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_221"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_222"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_223"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_224"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_225"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 15: A and B stand on princess points 2 and 3, with E opposite on
                            // enemy point 3. E is granted as the script starts.
                            case "15" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Princess_2");
                                ht.Add("B", "PositionPoint_Princess_3");
                                ht.Add("E", "PositionPoint_Enemy_3");
                
                                // Eleven lines follow the opening, then the TEAM_3 message.
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_226"));
                                arr.Add("Character:Princess_E|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_227"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_228"));
                                arr.Add("Character:Princess_E|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_229"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_230"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_231"));
                                arr.Add("Character:Princess_E|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_232"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_233"));
                                arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_234"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_235"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_236"));
                                
                                arr.Add("SystemMessage:"+LC.GetText("TEAM_3"));
                                Chat_Manager.SendMessage("Say", arr);
                                GameObject.Find("Item_Manager").SendMessage("GetPrincess", "E");
                                
                                if(ObscuredPrefs.GetString("Achievement_E_Get") != "Y"){
                                    this.GPGS.SendMessage("SendAchievement", "Achievement_E_Get");
                                }

                                break;
                            // Day 18 practice: C, D and E stand on princess points 1 to 3, with A
                            // on enemy point 2. The question offers C, D and E.
                            case "18" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:D:E");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 20: the second line-up keeps D and E on princess points 2 and 3
                            // and leaves B out.
                            case "20" :
                                ht.Clear();
                                ht.Add("B", "PositionPoint_Enemy_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_237"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_238"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_239"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_240"));
                                arr.Add("Character:Princess_E|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_241"));
                                // A second BGMChange:Comic, with no BGMOff before it, loads the
                                // same clip and calls Play again. The track restarts from its
                                // beginning, and the fade targets the level it is already at.
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_242"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_243"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_244"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_245"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_246"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_247"));
                
                                ht2.Clear();
                                ht2.Add("D", "PositionPoint_Princess_2");
                                ht2.Add("E", "PositionPoint_Princess_3");
                
                                // There is no BGMOff or BGChange between the scenes, so the Comic
                                // music keeps playing across the fade.
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess2");
                                arr.Add("BlackOff");
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_248"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_249"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 25 scene: B on enemy point 2 faces C, D and E on princess points
                            // 1 to 3. Thirteen lines follow, seven of them from C in a row.
                            case "25" :
                                ht.Clear();
                                ht.Add("B", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_250"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_251"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_252"));
                                arr.Add("Character:Princess_D|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_253"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_254"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_255"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_256"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_257"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_258"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_259"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_260"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_261"));
                                arr.Add("Character:Princess_D|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_262"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 27 practice: the same placement as day 18, offering C, D and E
                            // again.
                            case "27" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:D:E");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 30 scene: the same placement as day 25, with eleven lines under
                            // Comic music.
                            case "30" :
                                ht.Clear();
                                ht.Add("B", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_263"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_264"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_265"));
                                arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_266"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_267"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_268"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_269"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_270"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_271"));
                                arr.Add("Character:Princess_C|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_272"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_273"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 35: A first stands alone on princess point 3. After the Village
                            // background, F joins opposite on enemy point 4. F is granted as the
                            // script starts.
                            case "35" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                // The first scene has no BGMChange, so A's single line plays after
                                // the music has faded out.
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_274"));
                
                                ht2.Clear();
                                ht2.Add("A", "PositionPoint_Princess_3");
                                ht2.Add("F", "PositionPoint_Enemy_4");
                
                                // Here the background changes before the second line-up is placed.
                                // Both happen while the screen is black.
                                arr.Add("BlackOn");
                                arr.Add("BGChange:Village");
                                arr.Add("SetPrincess2");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope2");
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_275"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_276"));
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_277"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_278"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_279"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_280"));
                                arr.Add("Character:Princess_F|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_281"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_282"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_283"));
                                
                                arr.Add("SystemMessage:"+LC.GetText("TEAM_4"));
                                Chat_Manager.SendMessage("Say", arr);
                                GameObject.Find("Item_Manager").SendMessage("GetPrincess", "F");
                                
                                if(ObscuredPrefs.GetString("Achievement_F_Get") != "Y"){
                                    this.GPGS.SendMessage("SendAchievement", "Achievement_F_Get");
                                }

                                break;
                            // Day 38 practice: B, E and F are the candidates, with A on enemy
                            // point 2.
                            case "38" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("E", "PositionPoint_Princess_2");
                                ht.Add("F", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:E:F");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 40: A stands opposite with F and C. Then C and F face each other
                            // on the Landscape background.
                            case "40" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_1");
                                ht.Add("F", "PositionPoint_Princess_2");
                                ht.Add("C", "PositionPoint_Princess_3");
                
                                // The first scene has four lines and no music change. Hope2 starts
                                // only after the Landscape swap.
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_284"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_285"));
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_286"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_287"));
                
                                // C keeps princess point 3 and F moves to enemy point 4, so the
                                // two face each other in the second scene.
                                ht2.Clear();
                                ht2.Add("C", "PositionPoint_Princess_3");
                                ht2.Add("F", "PositionPoint_Enemy_4");
                
                                arr.Add("BlackOn");
                                arr.Add("BGChange:Landscape");
                                arr.Add("SetPrincess2");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope2");
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_288"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_289"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_290"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_291"));
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_292"));
                                arr.Add("Character:Princess_C|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_293"));
                                arr.Add("Character:Princess_F|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_294"));
                                arr.Add("Character:Princess_C|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_295"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_296"));
                                arr.Add("Character:Princess_C|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_297"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_298"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 45: the BGMOff before the second scene fades the Hope music out
                            // while the fade to black runs, so Passion starts from silence.
                            case "45" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("F", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_299"));
                                arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_300"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_301"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_302"));
                                arr.Add("Character:Princess_F|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_303"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_304"));
                                arr.Add("BGMOff");
                
                                // A stands alone on princess point 3, facing G and H on enemy
                                // points 2 and 3.
                                ht2.Clear();
                                ht2.Add("A", "PositionPoint_Princess_3");
                                ht2.Add("G", "PositionPoint_Enemy_2");
                                ht2.Add("H", "PositionPoint_Enemy_3");
                
                                arr.Add("BlackOn");
                                arr.Add("BGChange:Landscape");
                                arr.Add("SetPrincess2");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Passion");
                                // Fifteen lines follow, mostly between G and A, and H speaks last.
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_305"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_306"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_307"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_308"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_309"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_310"));
                                arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_311"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_312"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_313"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_314"));
                                arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_315"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_316"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_317"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_318"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_319"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 47 practice: C, D and E again, with the same placement as day
                            // 18.
                            case "47" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");

                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:D:E");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 50: D is placed on princess point 4, beside C on point 3.
                            case "50" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_4");
                                ht.Add("C", "PositionPoint_Princess_3");
                                ht.Add("D", "PositionPoint_Princess_4");
                
                                // Sad music plays under nine lines, and D speaks only the last of
                                // them.
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Sad");
                                arr.Add("Character:Princess_C|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_320"));
                                arr.Add("Character:Princess_A|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_321"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_322"));
                                arr.Add("Character:Princess_A|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_323"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_324"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_325"));
                                arr.Add("Character:Princess_C|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_326"));
                                arr.Add("Character:Princess_A|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_327"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_328"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 55: A and D face each other first. Then A on princess point 1
                            // and H on princess point 4 share the Landscape scene.
                            case "55" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Princess_3");
                                ht.Add("D", "PositionPoint_Enemy_4");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Sad");
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_329"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_330"));
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_331"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_332"));
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_333"));
                                arr.Add("Character:Princess_A|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_334"));
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_335"));
                
                                ht2.Clear();
                                // A moves to princess point 1, and H takes princess point 4 in
                                // place of D.
                                ht2.Add("A", "PositionPoint_Princess_1");
                                ht2.Add("H", "PositionPoint_Princess_4");
                
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess2");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                // Sad is sent again with no BGMOff before it, so the track
                                // restarts from its beginning at the volume it already has.
                                arr.Add("BGMChange:Sad");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_336"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_337"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_338"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_339"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_340"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 58 practice: C, E and F.
                            case "58" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("E", "PositionPoint_Princess_2");
                                ht.Add("F", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:E:F");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 60 has three line-ups in turn. First comes ht. Then ht2 with
                            // ht11, which puts Boss_B on enemy point 3. Then ht3 with ht12.
                            case "60" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("E", "PositionPoint_Princess_2");
                                ht.Add("F", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_341"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_342"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_343"));
                                arr.Add("Character:Princess_E|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_344"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_345"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_346"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_347"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_348"));
                                arr.Add("BGMOff");
                
                                // A moves from enemy point 2 to princess point 2, F keeps princess
                                // point 3, and G joins on princess point 5.
                                ht2.Clear();
                                ht2.Add("A", "PositionPoint_Princess_2");
                                ht2.Add("F", "PositionPoint_Princess_3");
                                ht2.Add("G", "PositionPoint_Princess_5");
                
                                // ht11 places Boss_B on enemy point 3. SetEnemy sends it right
                                // after SetPrincess2, under the same black screen.
                                ht11.Clear();
                                ht11.Add("Boss_B", "PositionPoint_Enemy_3");
                
                                arr.Add("BlackOn");
                                arr.Add("BGChange:Landscape");
                                arr.Add("SetPrincess2");
                                arr.Add("SetEnemy");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Dungeon_Z");
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_349"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_350"));
                                arr.Add("Character:Princess_F|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_351"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_352"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_353"));
                                // This BGMOff fades out Dungeon_Z during the next fade to black,
                                // so Passion starts from silence.
                                arr.Add("BGMOff");
                
                                // G moves from princess point 5 to enemy point 1, facing A and F
                                // on princess points 2 and 3.
                                ht3.Clear();
                                ht3.Add("A", "PositionPoint_Princess_2");
                                ht3.Add("F", "PositionPoint_Princess_3");
                                ht3.Add("G", "PositionPoint_Enemy_1");
                
                                // ht12 is left empty, so SetEnemy2 sends an empty enemy table.
                                ht12.Clear();
                
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess3");
                                arr.Add("SetEnemy2");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Passion");
                                arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_354"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_355"));
                                arr.Add("Character:Princess_F|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_356"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_357"));
                                arr.Add("Character:Princess_G|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_358"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 65 practice: B, D and F.
                            case "65" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("F", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:D:F");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 70 scene: B on enemy point 1 faces D and E on the Landscape
                            // background with Hope music, over nine lines. Lobby day 70 is a
                            // separate script.
                            case "70" :
                                ht.Clear();
                                ht.Add("B", "PositionPoint_Enemy_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope");
                                arr.Add("Character:Princess_B|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_359"));
                                arr.Add("Character:Princess_D|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_360"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_361"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_362"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_363"));
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_364"));
                                arr.Add("Character:Princess_E|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_365"));
                                arr.Add("Character:Princess_E|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_366"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_367"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 75 practice: B, D and E.
                            case "75" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:D:E");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 80: A faces G on the Landscape background. G is granted as the
                            // script starts.
                            case "80" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Princess_3");
                                ht.Add("G", "PositionPoint_Enemy_1");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Passion");
                                // Ten lines between G and A come before the TEAM_5 message.
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_368"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_369"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_370"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_371"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_372"));
                                arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_373"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_374"));
                                arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_375"));
                                arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_376"));
                                arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_377"));
                                
                                arr.Add("SystemMessage:"+LC.GetText("TEAM_5"));
                                Chat_Manager.SendMessage("Say", arr);
                                GameObject.Find("Item_Manager").SendMessage("GetPrincess", "G");
                                
                                if(ObscuredPrefs.GetString("Achievement_G_Get") != "Y"){
                                    this.GPGS.SendMessage("SendAchievement", "Achievement_G_Get");
                                }

                                break;
                            // Day 85 practice: B, D and E, the same offer as day 75.
                            case "85" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("E", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:D:E");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 90 scene: C on princess point 3 faces A on enemy point 4 in the
                            // Village with Sad music, over five lines.
                            case "90" :
                                ht.Clear();
                                ht.Add("C", "PositionPoint_Princess_3");
                                ht.Add("A", "PositionPoint_Enemy_4");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Village");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Sad");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_378"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_379"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_380"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_381"));
                                arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_382"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 95 practice: B, F and G.
                            case "95" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("F", "PositionPoint_Princess_2");
                                ht.Add("G", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:F:G");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 100: A on princess point 3 faces F on enemy point 4 on the
                            // Landscape background, with nine Comic lines.
                            case "100" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Princess_3");
                                ht.Add("F", "PositionPoint_Enemy_4");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_F|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_383"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_384"));
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_385"));
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_386"));
                                arr.Add("Character:Princess_A|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_387"));
                                arr.Add("Character:Princess_F|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_388"));
                                arr.Add("Character:Princess_A|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_389"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_390"));
                                arr.Add("Character:Princess_A|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_391"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 105 practice: C, D and G.
                            case "105" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("G", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:D:G");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 110: G and A stand on enemy points 1 and 3, and B and D on
                            // princess points 2 and 3. Fourteen lines play under Hope2.
                            case "110" :
                                ht.Clear();
                                ht.Add("G", "PositionPoint_Enemy_1");
                                ht.Add("B", "PositionPoint_Princess_2");
                                ht.Add("D", "PositionPoint_Princess_3");
                                ht.Add("A", "PositionPoint_Enemy_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope2");
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_392"));
                                arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_393"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_394"));
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_395"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_396"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_397"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_398"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_399"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_400"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_401"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_402"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_403"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_404"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_405"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 115 practice: E, F and G.
                            case "115" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("E", "PositionPoint_Princess_1");
                                ht.Add("F", "PositionPoint_Princess_2");
                                ht.Add("G", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:E:F:G");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 120: B on enemy point 1 faces D and C on princess points 2 and
                            // 3, with six lines under Hope2.
                            case "120" :
                                ht.Clear();
                                ht.Add("B", "PositionPoint_Enemy_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("C", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope2");
                                arr.Add("Character:Princess_B|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_406"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_407"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_408"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_409"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_410"));
                                arr.Add("Character:Princess_B|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_411"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 125 practice: C, F and G.
                            case "125" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("F", "PositionPoint_Princess_2");
                                ht.Add("G", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:F:G");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 130: A on enemy point 1 faces G on princess point 3, with nine
                            // lines under Hope.
                            case "130" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_1");
                                ht.Add("G", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Hope");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_412"));
                                arr.Add("Character:Princess_G|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_413"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_414"));
                                arr.Add("Character:Princess_G|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_415"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_416"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_417"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_418"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_419"));
                                arr.Add("Character:Princess_G|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_420"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 135 practice: B, D and G.
                            case "135" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("G", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:D:G");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 140: D on enemy point 1 faces C on princess point 3 on the
                            // Landscape background, with twelve lines under Sad music.
                            case "140" :
                                ht.Clear();
                                ht.Add("D", "PositionPoint_Enemy_1");
                                ht.Add("C", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Sad");
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_421"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_422"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_423"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_424"));
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_425"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_426"));
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_427"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_428"));
                                arr.Add("Character:Princess_D|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_429"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_430"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_431"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_432"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 145 practice: C, D and F.
                            case "145" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("F", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:D:F");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 150: the second half starts with BlurOff and no BGMOff, so the
                            // Passion music runs on. H is granted as the script starts.
                            case "150" :
                                ht.Clear();
                                ht.Add("G", "PositionPoint_Enemy_1");
                                ht.Add("A", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Passion");
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_433"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_434"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_435"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_436"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_437"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_438"));
                                arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_439"));
                
                                ht2.Clear();
                                // H joins on enemy point 2 beside G, and A keeps princess point 3.
                                ht2.Add("G", "PositionPoint_Enemy_1");
                                ht2.Add("H", "PositionPoint_Enemy_2");
                                ht2.Add("A", "PositionPoint_Princess_3");
                
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess2");
                                arr.Add("BGChange:Village");
                                arr.Add("BlackOff");
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_440"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_441"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_442"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_443"));
                                arr.Add("Character:Princess_G|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_444"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_445"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_446"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_447"));
                                
                                arr.Add("SystemMessage:"+LC.GetText("TEAM_6"));
                                Chat_Manager.SendMessage("Say", arr);
                                GameObject.Find("Item_Manager").SendMessage("GetPrincess", "H");
                                
                                if(ObscuredPrefs.GetString("Achievement_H_Get") != "Y"){
                                    this.GPGS.SendMessage("SendAchievement", "Achievement_H_Get");
                                }

                                break;
                            // Day 155 practice: C, G and H.
                            case "155" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("G", "PositionPoint_Princess_2");
                                ht.Add("H", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:G:H");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 160: B alone on princess point 3 faces C and D on enemy points 1
                            // and 2, with nine Comic lines.
                            case "160" :
                                ht.Clear();
                                ht.Add("B", "PositionPoint_Princess_3");
                                ht.Add("C", "PositionPoint_Enemy_1");
                                ht.Add("D", "PositionPoint_Enemy_2");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_448"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_449"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_450"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_451"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_452"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_453"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_454"));
                                arr.Add("Character:Princess_D|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_455"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_456"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 165 practice: B, D and H.
                            case "165" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("D", "PositionPoint_Princess_2");
                                ht.Add("H", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:D:H");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 170: E on enemy point 4 faces A on princess point 3. Nine
                            // Passion lines follow, six of them from E.
                            case "170" :
                                ht.Clear();
                                ht.Add("E", "PositionPoint_Enemy_4");
                                ht.Add("A", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Passion");
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_457"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_458"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_459"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_460"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_461"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_462"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_463"));
                                arr.Add("Character:Princess_A|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_464"));
                                arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_465"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 175 practice: E, G and H.
                            case "175" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("E", "PositionPoint_Princess_1");
                                ht.Add("G", "PositionPoint_Princess_2");
                                ht.Add("H", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:E:G:H");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 180: H on enemy point 4 faces G on princess point 3, with eleven
                            // Passion lines.
                            case "180" :
                                ht.Clear();
                                ht.Add("H", "PositionPoint_Enemy_4");
                                ht.Add("G", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Passion");
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_466"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_467"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_468"));
                                arr.Add("Character:Princess_G|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_469"));
                                arr.Add("Character:Princess_H|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_470"));
                                arr.Add("Character:Princess_G|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_471"));
                                arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_472"));
                                arr.Add("Character:Princess_H|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_473"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_474"));
                                arr.Add("Character:Princess_H|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_475"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_476"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 185 practice: B, C and F.
                            case "185" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("C", "PositionPoint_Princess_2");
                                ht.Add("F", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:C:F");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 190: H on enemy point 4 faces A on princess point 3, with
                            // thirteen lines under Sad music.
                            case "190" :
                                ht.Clear();
                                ht.Add("H", "PositionPoint_Enemy_4");
                                ht.Add("A", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Sad");
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_477"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_478"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_479"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_480"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_481"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_482"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_483"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_484"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_485"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_486"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_487"));
                                arr.Add("Character:Princess_H|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_488"));
                                arr.Add("Character:Princess_H|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_489"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 195 practice: E, F and G, the same offer as day 115.
                            case "195" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("E", "PositionPoint_Princess_1");
                                ht.Add("F", "PositionPoint_Princess_2");
                                ht.Add("G", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:E:F:G");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 200: F is the only one on the princess side, with A, B and G on
                            // enemy points 4, 2 and 3.
                            case "200" :
                                ht.Clear();
                                ht.Add("F", "PositionPoint_Princess_3");
                                ht.Add("A", "PositionPoint_Enemy_4");
                                ht.Add("B", "PositionPoint_Enemy_2");
                                ht.Add("G", "PositionPoint_Enemy_3");
                
                                // Ten Comic lines follow. The enemy side also speaks, B twice and
                                // G once.
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Comic");
                                arr.Add("Character:Princess_F|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_490"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_491"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_492"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_493"));
                                arr.Add("Character:Princess_F|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_494"));
                                arr.Add("Character:Princess_B|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_495"));
                                arr.Add("Character:Princess_F|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_496"));
                                arr.Add("Character:Princess_B|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_497"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_498"));
                                arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_499"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 220 practice: B, F and H.
                            case "220" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("B", "PositionPoint_Princess_1");
                                ht.Add("F", "PositionPoint_Princess_2");
                                ht.Add("H", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:B:F:H");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 230: H stands alone on princess point 2, with C and D on enemy
                            // points 1 and 2.
                            case "230" :
                                ht.Clear();
                                ht.Add("H", "PositionPoint_Princess_2");
                                ht.Add("C", "PositionPoint_Enemy_1");
                                ht.Add("D", "PositionPoint_Enemy_2");

                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Village");
                                arr.Add("BlackOff");
                                // Peace is the music for days 230, 250 and 275.
                                arr.Add("BGMChange:Peace");
                                arr.Add("Character:Princess_D|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_500"));
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_501"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_502"));
                                arr.Add("Character:Princess_H|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_503"));
                                arr.Add("Character:Princess_C|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_504"));
                                arr.Add("Character:Princess_D|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_505"));
                                arr.Add("Character:Princess_H|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_506"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 250: A and H stand on princess points 3 and 4, with F opposite
                            // on enemy point 4.
                            case "250" :
                                ht.Clear();
                                ht.Add("F", "PositionPoint_Enemy_4");
                                ht.Add("A", "PositionPoint_Princess_3");
                                ht.Add("H", "PositionPoint_Princess_4");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Peace");
                                // Nine lines follow, ending with H's only line.
                                arr.Add("Character:Princess_F|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_507"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_508"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_509"));
                                arr.Add("Character:Princess_F|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_510"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_511"));
                                arr.Add("Character:Princess_F|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_512"));
                                arr.Add("Character:Princess_F|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_513"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_514"));
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_515"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 260 practice: C, G and H, the same offer as day 155.
                            case "260" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("C", "PositionPoint_Princess_1");
                                ht.Add("G", "PositionPoint_Princess_2");
                                ht.Add("H", "PositionPoint_Princess_3");

                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:C:G:H");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 275: H on enemy point 4 faces A on princess point 3, with nine
                            // Peace lines.
                            case "275" :
                                ht.Clear();
                                ht.Add("H", "PositionPoint_Enemy_4");
                                ht.Add("A", "PositionPoint_Princess_3");
                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Landscape");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Peace");
                                arr.Add("Character:Princess_H|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_516"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_517"));
                                arr.Add("Character:Princess_H|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_518"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_519"));
                                arr.Add("Character:Princess_H|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_520"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_521"));
                                arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_522"));
                                arr.Add("Character:Princess_H|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_523"));
                                arr.Add("Character:Princess_H|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_524"));
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Day 280 practice: E, G and H, the same offer as day 175.
                            case "280" :
                                ht.Clear();
                                ht.Add("A", "PositionPoint_Enemy_2");
                                ht.Add("E", "PositionPoint_Princess_1");
                                ht.Add("G", "PositionPoint_Princess_2");
                                ht.Add("H", "PositionPoint_Princess_3");
                                
                                arr.Clear();
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BGChange:Arena");
                                arr.Add("BlackOff");
                                arr.Add("BGMChange:Select");
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_TRANING"));
                                arr.Add("Question:Practice:E:G:H");
                                arr.Add("BGMOff");
                                arr.Add("BlurOff");
                                arr.Add("BlackOn");
                                arr.Add("SetPrincess");
                                arr.Add("BlackOff");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                            // Any other day plays the empty script, which goes straight to ChatEnd
                            // and the result screen.
                            default :
                                arr.Clear();
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                        }
                        
                        break;
                }

                break;
            // Chapter 1 scripts. No achievements are sent on this path.
            case 1 :
                switch(Type)
                {
                    case "Lobby" :
                        switch(Day)
                        {
                            // Only lobby day 1 has a talk in this chapter. Other lobby days start
                            // nothing.
                            case "1" :
                                // Six lines from C and A, then the CHAPTER2_OPEN message, with
                                // SkipOn as the last step.
                                arr.Clear();
                                arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_525"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_526"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_527"));
                                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_528"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_529"));
                                arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_530"));
                                
                                // The message is passed 2.0, while this step waits one frame and
                                // SkipOn one more, so the run closes well before that time is up.
                                arr.Add("SystemMessage:"+LC.GetText("CHAPTER2_OPEN"));
                                arr.Add("SkipOn");
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                        }
                        
                        break;
                    case "Battle" :
                        // As in chapter 0, the blur goes on before the script is chosen, and the
                        // normal end of the run or Skip turns it off.
                        MainCamera.GetComponent<Blur>().enabled = true;
                        // The only pre-battle talk in chapter 1, for TeamType A in dungeon J at
                        // clear count 0. Everything else gets the empty script.
                        if(ObscuredPrefs.GetString("TeamType").Equals("A") && ObscuredPrefs.GetString("DungeonType").Equals("J")){
                            switch(ObscuredPrefs.GetInt("DungeonClearCount_J"))
                            {
                                // Five lines from A, C and E, with SkipOn as the last step.
                                case 0 :
                                    arr.Clear();
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1000"));
                                    arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1001"));
                                    arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1002"));
                                    arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1003"));
                                    arr.Add("Character:Princess_E|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1004"));
                                    arr.Add("SkipOn");
                                    Chat_Manager.SendMessage("Say", arr);
                                    return;
                            }
                        }

                        // There is only a default case, so the empty script starts the battle at
                        // once through ChatEnd.
                        switch(Day)
                        {
                            default :
                                arr.Clear();
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                        }

                        break;
                    case "BattleEnd" :                                
                        // Chapter 1 post-battle scenes play only for TeamType B. Other teams, and
                        // counts without a case, fall through to the empty script.
                        if(ObscuredPrefs.GetString("TeamType").Equals("B")){
                            // J, K, L and M are tested in turn. DungeonType holds one value, so at
                            // most one of these blocks can match, and every matching count
                            // returns.
                            if(ObscuredPrefs.GetString("DungeonType").Equals("J")){
                                switch(ObscuredPrefs.GetInt("DungeonClearCount_J"))
                                {
                                    // Count 0 in dungeon J: C and G on princess points 1 and 2
                                    // face A on enemy point 2, with Passion2 music and five lines.
                                    case 0 :
                                        ht.Clear();
                                        ht.Add("C", "PositionPoint_Princess_1");
                                        ht.Add("G", "PositionPoint_Princess_2");
                                        ht.Add("A", "PositionPoint_Enemy_2");

                                        arr.Clear();
                                        arr.Add("BGMOff");
                                        arr.Add("BlurOff");
                                        arr.Add("BlackOn");
                                        arr.Add("SetPrincess");
                                        arr.Add("BlackOff");
                                        arr.Add("BGMChange:Passion2");
                                        arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1005"));
                                        arr.Add("Character:Princess_C|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1006"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1007"));
                                        arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1008"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1009"));
                                        Chat_Manager.SendMessage("Say", arr);
                                        return;
                                    case 4 :
                                        ht.Clear();
                                        ht.Add("G", "PositionPoint_Princess_1");
                                        ht.Add("A", "PositionPoint_Princess_2");
                                        ht.Add("I", "PositionPoint_Enemy_2");

                                        arr.Clear();
                                        arr.Add("BGMOff");
                                        arr.Add("BlurOff");
                                        arr.Add("BlackOn");
                                        arr.Add("SetPrincess");
                                        arr.Add("BlackOff");
                                        arr.Add("BGMChange:Passion");
                                        arr.Add("Character:Princess_G|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1010"));
                                        arr.Add("Character:Princess_I|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1011"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1012"));
                                        arr.Add("Character:Princess_I|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1013"));
                                        arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1014"));
                                        arr.Add("Character:Princess_I|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1015"));
                                        arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1016"));
                                        arr.Add("Character:Princess_I|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1017"));
                                        arr.Add("Character:Princess_G|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1018"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1019"));
                                        arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1020"));
                                        arr.Add("Character:Princess_I|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1021"));

                                        arr.Add("SystemMessage:"+LC.GetText("TEAM_7"));
                                        Chat_Manager.SendMessage("Say", arr);
                                        GameObject.Find("Item_Manager").SendMessage("GetPrincess", "I");
                                        return;
                                }
                            }

                            if(ObscuredPrefs.GetString("DungeonType").Equals("K")){
                                switch(ObscuredPrefs.GetInt("DungeonClearCount_K"))
                                {
                                    // Count 4 in dungeon K: A and C face J on the Landscape
                                    // background, with nine lines and no grant.
                                    case 4 :
                                        ht.Clear();
                                        ht.Add("A", "PositionPoint_Princess_1");
                                        ht.Add("C", "PositionPoint_Princess_2");
                                        ht.Add("J", "PositionPoint_Enemy_2");

                                        arr.Clear();
                                        arr.Add("BGMOff");
                                        arr.Add("BlurOff");
                                        arr.Add("BlackOn");
                                        arr.Add("SetPrincess");
                                        arr.Add("BGChange:Landscape");
                                        arr.Add("BlackOff");
                                        arr.Add("BGMChange:Passion2");
                                        arr.Add("Character:Princess_J|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1022"));
                                        arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1023"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1024"));
                                        arr.Add("Character:Princess_J|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1025"));
                                        arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1026"));
                                        arr.Add("Character:Princess_J|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1027"));
                                        arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1028"));
                                        arr.Add("Character:Princess_J|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1029"));
                                        arr.Add("Character:Princess_J|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1030"));
                                        Chat_Manager.SendMessage("Say", arr);
                                        return;
                                    case 9 :
                                        ht.Clear();
                                        ht.Add("A", "PositionPoint_Princess_1");
                                        ht.Add("C", "PositionPoint_Princess_2");
                                        ht.Add("I", "PositionPoint_Princess_3");
                                        ht.Add("J", "PositionPoint_Enemy_2");

                                        arr.Clear();
                                        arr.Add("BGMOff");
                                        arr.Add("BlurOff");
                                        arr.Add("BlackOn");
                                        arr.Add("SetPrincess");
                                        arr.Add("BGChange:Landscape");
                                        arr.Add("BlackOff");
                                        arr.Add("BGMChange:Passion2");
                                        arr.Add("Character:Princess_J|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1031"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1032"));
                                        arr.Add("Character:Princess_J|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1033"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1034"));
                                        arr.Add("Character:Princess_J|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1035"));
                                        arr.Add("Character:Princess_I|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_1036"));
                                        arr.Add("Character:Princess_J|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_1037"));
                                        arr.Add("Character:Princess_I|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_1038"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1039"));
                                        arr.Add("Character:Princess_J|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1040"));
                                        arr.Add("Character:Princess_C|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1041"));

                                        arr.Add("SystemMessage:"+LC.GetText("TEAM_8"));
                                        Chat_Manager.SendMessage("Say", arr);
                                        GameObject.Find("Item_Manager").SendMessage("GetPrincess", "J");
                                        return;
                                }
                            }

                            if(ObscuredPrefs.GetString("DungeonType").Equals("L")){
                                switch(ObscuredPrefs.GetInt("DungeonClearCount_L"))
                                {
                                    // Clear count 9 in dungeon L: A faces K on the Village
                                    // background, and K is granted as the script starts.
                                    case 9 :
                                        ht.Clear();
                                        ht.Add("A", "PositionPoint_Princess_1");
                                        ht.Add("K", "PositionPoint_Enemy_2");

                                        arr.Clear();
                                        arr.Add("BGMOff");
                                        arr.Add("BlurOff");
                                        arr.Add("BlackOn");
                                        arr.Add("SetPrincess");
                                        arr.Add("BGChange:Village");
                                        arr.Add("BlackOff");
                                        arr.Add("BGMChange:Comic");
                                        // Nine lines follow, with K and A taking turns and K
                                        // speaking five of them.
                                        arr.Add("Character:Princess_K|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_1042"));
                                        arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1043"));
                                        arr.Add("Character:Princess_K|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_1044"));
                                        arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1045"));
                                        arr.Add("Character:Princess_K|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_1046"));
                                        arr.Add("Character:Princess_K|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1047"));
                                        arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1048"));
                                        arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1049"));
                                        arr.Add("Character:Princess_K|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1050"));

                                        arr.Add("SystemMessage:"+LC.GetText("TEAM_9"));
                                        Chat_Manager.SendMessage("Say", arr);
                                        GameObject.Find("Item_Manager").SendMessage("GetPrincess", "K");
                                        return;
                                }
                            }

                            if(ObscuredPrefs.GetString("DungeonType").Equals("M")){
                                switch(ObscuredPrefs.GetInt("DungeonClearCount_M"))
                                {
                                    // Clear count 9 in dungeon M: A and C face L on the Village
                                    // background, and L is granted as the script starts.
                                    case 9 :
                                        ht.Clear();
                                        ht.Add("A", "PositionPoint_Princess_1");
                                        ht.Add("C", "PositionPoint_Princess_2");
                                        ht.Add("L", "PositionPoint_Enemy_2");

                                        arr.Clear();
                                        arr.Add("BGMOff");
                                        arr.Add("BlurOff");
                                        arr.Add("BlackOn");
                                        arr.Add("SetPrincess");
                                        arr.Add("BGChange:Village");
                                        arr.Add("BlackOff");
                                        arr.Add("BGMChange:Comic");
                                        // Eight lines follow, and C speaks only one of them.
                                        arr.Add("Character:Princess_L|Face:Shy|Color:White|Text:"+LC.GetText("CHAT_1051"));
                                        arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1052"));
                                        arr.Add("Character:Princess_L|Face:Sad|Color:White|Text:"+LC.GetText("CHAT_1053"));
                                        arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1054"));
                                        arr.Add("Character:Princess_L|Face:Angry|Color:White|Text:"+LC.GetText("CHAT_1055"));
                                        arr.Add("Character:Princess_C|Face:Basic|Color:White|Text:"+LC.GetText("CHAT_1056"));
                                        arr.Add("Character:Princess_A|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1057"));
                                        arr.Add("Character:Princess_L|Face:Happy|Color:White|Text:"+LC.GetText("CHAT_1058"));

                                        arr.Add("SystemMessage:"+LC.GetText("TEAM_10"));
                                        Chat_Manager.SendMessage("Say", arr);
                                        GameObject.Find("Item_Manager").SendMessage("GetPrincess", "L");
                                        return;
                                }
                            }
                        }

                        // Reached for every TeamType other than B, and for B when no count
                        // matched. The empty script goes straight to ChatEnd, which shows the win
                        // result.
                        switch(Day)
                        {
                            default :
                                arr.Clear();
                                Chat_Manager.SendMessage("Say", arr);
                                break;
                        }
                        
                        break;
                }

                break;
        }
    }

    /// <summary>
    /// Sets the global time scale, so everything running on scaled time changes speed, including
    /// the WaitForSeconds holds in IE_Say. IE_Say sets it back to 1 after each step, and Skip does
    /// the same.
    /// </summary>
    public void SpeedChange(float Speed){
        // For example, SpeedChange(2) halves the real time of the current hold. SpeedChange(0)
        // stops scaled time, so the hold does not end until Skip or another call sets a positive
        // speed.
        Time.timeScale = Speed;
    }
}
