/*
 * Plays one-shot sound effects and swaps the background music. CallClip hands an ArrayList whose
 * first element is a request key to IE_CallClip. That coroutine maps the key through a switch to a
 * file under Resources/Sound/Effect and loads it. It then takes an AudioSource object from a stack
 * pool or a new prefab copy, plays it at the stored effect volume, and after the clip's length
 * passes the object to UncallClip, which deactivates it and pushes it back. MainBgmChange fades
 * the music out, remaps some dungeon names, plays the new track, and fades in only while the
 * battle has not ended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// A MonoBehaviour so that it can start coroutines. Its coroutines stop if this component's
/// GameObject is deactivated or destroyed, so an effect that is playing at that moment is never
/// handed back to the pool.
/// </summary>
public class Sound_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Found in Awake under the Sound object's Main_Bgm child. IE_MainBgmChange fades it, replaces
    /// its clip and plays it, so every track change goes through this one source.
    /// </summary>
    private AudioSource Main_Bgm;
    /// <summary>
    /// Looked up once in Awake and read only by IE_MainBgmChange. On every track change that
    /// coroutine finds the Battle_Manager child through it to decide whether to fade the music back
    /// in.
    /// </summary>
    private GameObject Manager;
    /// <summary>
    /// Pool of idle effect objects, each expected to carry an AudioSource. IE_CallClip pops from it
    /// or instantiates when it is empty, and UncallClip pushes back. It only grows, so its size
    /// ends up as the largest number of effects that were playing at once. The last object pushed
    /// is the first one reused.
    /// </summary>
    public Stack<GameObject> StackAudioObject = new Stack<GameObject>(); // 재사용오브젝트 넣어두기

    /// <summary>
    /// Awake runs before Start, so calls made from other components' Start methods see both
    /// references set. A call made from another component's Awake may run before this one.
    /// </summary>
    void Awake()
    {
        // GameObject.Find matches by name and returns only active objects. If no active object is
        // named Manager, this stays null and the first track change throws when it reads
        // Battle_Manager.
        Manager = GameObject.Find("Manager");
        // Requires an active object named Sound with a child Main_Bgm that carries an AudioSource,
        // otherwise Awake throws a NullReferenceException. Transform.Find also matches the child
        // when that child is inactive.
        Main_Bgm = GameObject.Find("Sound").transform.Find("Main_Bgm").GetComponent<AudioSource>();
    }

    /// <summary>
    /// Element 0 of arrCallClip must be a string request key such as "Stun" or "Princess_Smile_A",
    /// because casting any other type throws InvalidCastException. Each call starts an independent
    /// coroutine, so overlapping requests play together on separate pooled objects.
    /// </summary>
    public void CallClip(ArrayList arrCallClip) // 소리재생함수
    {
        // Starting by name allows a single argument and lets the coroutine be stopped by the same
        // name. Unity runs it synchronously up to its first yield, so loading, pool checkout and
        // Play all happen inside this call. Only the return to the pool is deferred.
        StartCoroutine("IE_CallClip", arrCallClip);
    }

    /// <summary>
    /// Resolves the key to a clip, plays it on a pooled source, waits for the clip to end and
    /// returns the source to the pool. Nothing is taken from the pool until the clip is known to
    /// exist, so a missing clip leaves the pool untouched.
    /// </summary>
    IEnumerator IE_CallClip(ArrayList arrCallClip) // 소리재생
    {
        // The key drives the switch below and is also stored at index 0 of the list passed to
        // UncallClip.
        string Type = (string) arrCallClip[0];

        // Holds the arguments for UncallClip in the layout it expects: index 0 the key, index 1
        // the pooled GameObject.
        ArrayList arrUnCallClip = new ArrayList();

        string Clip_Name = (string) arrCallClip[0];

        float Clip_Volume;
        if (arrCallClip.Count > 1)
        {
            Clip_Volume = (float) arrCallClip[1];
        }
        else
        {
            Clip_Volume = 1f;
        }

        // Overwritten only when a case matches. A null key matches no case in a C# switch.
        // Matching is ordinal and case-sensitive, so "stun" does not hit "Stun".
        string strEffectSoundName = string.Empty;
        // Maps each request key to a file name under Resources/Sound/Effect. Some keys map to a
        // file of the same name, others to a differently named file, and many keys share one file,
        // so replacing a file changes every key that points at it. For example "Princess_Smile_A"
        // resolves to "berserker_laughter01_01" and loads "Sound/Effect/berserker_laughter01_01".
        // Duplicate case labels do not compile, so each key has exactly one target. Adding a sound
        // means adding a case here and placing the file at that path.
        switch (Type)
        {
            // Battle start keys one to five map to files of the same name.
            case "Battle_Start_1":
                strEffectSoundName = "Battle_Start_1";
                break;
            case "Battle_Start_2":
                strEffectSoundName = "Battle_Start_2";
                break;
            case "Battle_Start_3":
                strEffectSoundName = "Battle_Start_3";
                break;
            case "Battle_Start_4":
                strEffectSoundName = "Battle_Start_4";
                break;
            case "Battle_Start_5":
                strEffectSoundName = "Battle_Start_5";
                break;
            // Stun maps straight to its own file. The Princess_ keys below are grouped by a letter
            // suffix from A to L, and each group has some of the hurt, die, attack, power attack,
            // buff, click, tag and smile keys.
            case "Stun":
                strEffectSoundName = "Stun";
                break;
            // Group A keys map to identical file names, except Princess_Smile_A, which is
            // redirected to a differently named file.
            case "Princess_Hurt_A":
                strEffectSoundName = "Princess_Hurt_A";
                break;
            case "Princess_Die_A":
                strEffectSoundName = "Princess_Die_A";
                break;
            case "Princess_Attack_Cry_A":
                strEffectSoundName = "Princess_Attack_Cry_A";
                break;
            case "Princess_Power_Attack_Cry_A":
                strEffectSoundName = "Princess_Power_Attack_Cry_A";
                break;
            // Suffixes such as _2 and _3 select alternate variants within a group. They are
            // separate keys, not counters, so each one needs its own case.
            case "Princess_Power_Attack_Cry_A_2":
                strEffectSoundName = "Princess_Power_Attack_Cry_A_2";
                break;
            case "Princess_Buff_Cry_A":
                strEffectSoundName = "Princess_Buff_Cry_A";
                break;
            case "Princess_Buff_Cry_A_2":
                strEffectSoundName = "Princess_Buff_Cry_A_2";
                break;
            case "Princess_Click_A":
                strEffectSoundName = "Princess_Click_A";
                break;
            case "Princess_Tag_A":
                strEffectSoundName = "Princess_Tag_A";
                break;
            case "Princess_Smile_A":
                strEffectSoundName = "berserker_laughter01_01";
                break;
            // Group B mixes identical names with redirected files.
            case "Princess_Hurt_B":
                strEffectSoundName = "Princess_Hurt_B";
                break;
            case "Princess_Die_B":
                strEffectSoundName = "Princess_Die_B";
                break;
            case "Princess_Attack_Cry_B":
                strEffectSoundName = "Princess_Attack_Cry_B";
                break;
            case "Princess_Power_Attack_Cry_B":
                strEffectSoundName = "Princess_Power_Attack_Cry_B";
                break;
            case "Princess_Buff_Cry_B":
                strEffectSoundName = "Princess_Buff_Cry_B";
                break;
            case "Princess_Buff_Cry_B_2":
                // This target contains a space and a dot and must match the asset's name exactly.
                strEffectSoundName = "28.signature phrase";
                break;
            case "Princess_Buff_Cry_B_3":
                strEffectSoundName = "Princess_Buff_Cry_B_3";
                break;
            case "Princess_Click_B":
                strEffectSoundName = "lady_dialog04_01";
                break;
            case "Princess_Tag_B":
                strEffectSoundName = "lady_dialog03_01";
                break;
            case "Princess_Smile_B":
                strEffectSoundName = "lady_laughter09_01";
                break;
            // Group C. Princess_Sniper_Reload sits among its cases but has no letter suffix and
            // maps to Sniper_Reload.
            case "Princess_Hurt_C":
                strEffectSoundName = "Princess_Hurt_C";
                break;
            case "Princess_Die_C":
                strEffectSoundName = "Princess_Die_C";
                break;
            case "Princess_Attack_Cry_C":
                strEffectSoundName = "Princess_Attack_Cry_C";
                break;
            case "Princess_Power_Attack_Cry_C":
                strEffectSoundName = "Princess_Power_Attack_Cry_C";
                break;
            case "Princess_Power_Attack_Cry_C_2":
                strEffectSoundName = "Princess_Power_Attack_Cry_C_2";
                break;
            case "Princess_Buff_Cry_C":
                strEffectSoundName = "Princess_Buff_Cry_C";
                break;
            case "Princess_Buff_Cry_C_2":
                strEffectSoundName = "Princess_Buff_Cry_C_2";
                break;
            case "Princess_Click_C":
                strEffectSoundName = "MagicSwordsman_dialog01_01";
                break;
            case "Princess_Sniper_Reload":
                strEffectSoundName = "Sniper_Reload";
                break;
            case "Princess_Smile_C":
                strEffectSoundName = "MagicSwordsman_laughter06_01";
                break;
            // Group D maps every one of its keys to a file with the same name as the key.
            case "Princess_Hurt_D":
                strEffectSoundName = "Princess_Hurt_D";
                break;
            case "Princess_Die_D":
                strEffectSoundName = "Princess_Die_D";
                break;
            case "Princess_Attack_Cry_D":
                strEffectSoundName = "Princess_Attack_Cry_D";
                break;
            case "Princess_Power_Attack_Cry_D":
                strEffectSoundName = "Princess_Power_Attack_Cry_D";
                break;
            case "Princess_Power_Attack_Cry_D_2":
                strEffectSoundName = "Princess_Power_Attack_Cry_D_2";
                break;
            case "Princess_Buff_Cry_D":
                strEffectSoundName = "Princess_Buff_Cry_D";
                break;
            case "Princess_Buff_Cry_D_2":
                strEffectSoundName = "Princess_Buff_Cry_D_2";
                break;
            case "Princess_Click_D":
                strEffectSoundName = "Princess_Click_D";
                break;
            case "Princess_Tag_D":
                strEffectSoundName = "Princess_Tag_D";
                break;
            case "Princess_Smile_D":
                strEffectSoundName = "Princess_Smile_D";
                break;
            // From group E onward most keys point at differently named files, so the key says
            // nothing about the file name. Look up the case before renaming an asset.
            case "Princess_Hurt_E":
                strEffectSoundName = "Princess_Hurt_E";
                break;
            case "Princess_Die_E":
                strEffectSoundName = "Princess_Die_E";
                break;
            case "Princess_Attack_Cry_E":
                strEffectSoundName = "preppy_attack05_01";
                break;
            case "Princess_Power_Attack_Cry_E":
                strEffectSoundName = "preppy_attack06_01";
                break;
            case "Princess_Buff_Cry_E":
                strEffectSoundName = "preppy_special01_01";
                break;
            case "Princess_Buff_Cry_E_2":
                strEffectSoundName = "preppy_victory01_01";
                break;
            case "Princess_Buff_Cry_E_3":
                strEffectSoundName = "preppy_victory02_01";
                break;
            case "Princess_Click_E":
                strEffectSoundName = "preppy_dialog01_01";
                break;
            case "Princess_Tag_E":
                strEffectSoundName = "preppy_block03_01";
                break;
            case "Princess_Smile_E":
                strEffectSoundName = "preppy_laughter07_01";
                break;
            // Group F draws all of its keys from one family of file names.
            case "Princess_Hurt_F":
                strEffectSoundName = "ninjya_damage01_01";
                break;
            case "Princess_Die_F":
                strEffectSoundName = "ninjya_damage04_01";
                break;
            case "Princess_Attack_Cry_F":
                strEffectSoundName = "ninjya_attack02_01";
                break;
            case "Princess_Power_Attack_Cry_F":
                strEffectSoundName = "ninjya_attack03_01";
                break;
            case "Princess_Power_Attack_Cry_F_2":
                strEffectSoundName = "ninjya_attack04_01";
                break;
            case "Princess_Buff_Cry_F":
                strEffectSoundName = "ninjya_dialog06_01";
                break;
            case "Princess_Buff_Cry_F_2":
                strEffectSoundName = "ninjya_dialog02_01";
                break;
            case "Princess_Click_F":
                strEffectSoundName = "ninjya_dialog01_01";
                break;
            case "Princess_Tag_F":
                strEffectSoundName = "ninjya_dialog05_01";
                break;
            case "Princess_Smile_F":
                strEffectSoundName = "ninjya_laughter04_01";
                break;
            // Group G adds Shield_Up and Shield_Down keys, which only groups G and L have.
            case "Princess_Hurt_G":
                strEffectSoundName = "warrior_damage03_01";
                break;
            case "Princess_Die_G":
                strEffectSoundName = "warrior_defeat01_01";
                break;
            case "Princess_Attack_Cry_G":
                strEffectSoundName = "warrior_attac01_01";
                break;
            case "Princess_Power_Attack_Cry_G":
                strEffectSoundName = "warrior_attac05_01";
                break;
            case "Princess_Buff_Cry_G":
                strEffectSoundName = "warrior_dialog06_01";
                break;
            case "Princess_Buff_Cry_G_2":
                strEffectSoundName = "warrior_dialog03_01";
                break;
            case "Princess_Click_G":
                strEffectSoundName = "warrior_dialog01_01";
                break;
            // These two keys select separate block files for raising and lowering the shield.
            case "Princess_Shield_Up_G":
                strEffectSoundName = "warrior_block01_01";
                break;
            case "Princess_Shield_Down_G":
                strEffectSoundName = "warrior_block02_01";
                break;
            case "Princess_Tag_G":
                strEffectSoundName = "warrior_move01_01";
                break;
            case "Princess_Smile_G":
                strEffectSoundName = "warrior_laughter02_01";
                break;
            // Group H maps its power attack and first two buff keys to laughter files.
            // Princess_Buff_Cry_H_2 points at a _Short variant.
            case "Princess_Hurt_H":
                strEffectSoundName = "witch_damage01_01";
                break;
            case "Princess_Die_H":
                strEffectSoundName = "witch_damage05_01";
                break;
            case "Princess_Attack_Cry_H":
                strEffectSoundName = "witch_attack01_01";
                break;
            case "Princess_Power_Attack_Cry_H":
                strEffectSoundName = "witch_laughter01_01";
                break;
            case "Princess_Buff_Cry_H":
                strEffectSoundName = "witch_laughter05_01";
                break;
            case "Princess_Buff_Cry_H_2":
                strEffectSoundName = "witch_laughter07_01_Short";
                break;
            case "Princess_Buff_Cry_H_3":
                strEffectSoundName = "witch_dialog06_01";
                break;
            case "Princess_Click_H":
                strEffectSoundName = "witch_dialog07_01";
                break;
            case "Princess_Tag_H":
                strEffectSoundName = "witch_special01_02";
                break;
            case "Princess_Smile_H":
                strEffectSoundName = "witch_laughter03_01";
                break;
            case "Princess_Hurt_I":
                strEffectSoundName = "preppy_damage02_01";
                break;
            case "Princess_Die_I":
                strEffectSoundName = "preppy_damage07_01";
                break;
            case "Princess_Buff_Cry_I":
                strEffectSoundName = "preppy_dialog08_01";
                break;
            case "Princess_Buff_Cry_I_2":
                strEffectSoundName = "preppy_dialog03_01";
                break;
            case "Princess_Buff_Cry_I_3":
                strEffectSoundName = "preppy_move01_01";
                break;
            case "Princess_Buff_Cry_I_4":
                strEffectSoundName = "preppy_dialog04_01";
                break;
            case "Princess_Buff_Cry_I_5":
                strEffectSoundName = "preppy_move02_01";
                break;
            case "Princess_Click_I":
                strEffectSoundName = "magic_dialog05_01";
                break;
            // Group I's smile reuses the MagicSwordsman_ family that group C's click and smile
            // keys use.
            case "Princess_Smile_I":
                strEffectSoundName = "MagicSwordsman_laughter04_01";
                break;
            // Group J files carry a _j suffix, except the smile file, so the suffix cannot be
            // derived from the key.
            case "Princess_Hurt_J":
                strEffectSoundName = "Swordsman_damage01_01_j";
                break;
            case "Princess_Die_J":
                strEffectSoundName = "Swordsman_defeat01_01_j";
                break;
            case "Princess_Attack_Cry_J":
                strEffectSoundName = "Swordsman_attack04_01_j";
                break;
            case "Princess_Power_Attack_Cry_J":
                strEffectSoundName = "Swordsman_attack05_01_j";
                break;
            case "Princess_Buff_Cry_J":
                strEffectSoundName = "Swordsman_dialog05_01_j";
                break;
            case "Princess_Buff_Cry_J_2":
                strEffectSoundName = "Swordsman_victory01_02_j";
                break;
            case "Princess_Buff_Cry_J_3":
                strEffectSoundName = "Swordsman_block01_01_j";
                break;
            case "Princess_Click_J":
                strEffectSoundName = "Swordsman_dialog01_01_j";
                break;
            case "Princess_Tag_J":
                strEffectSoundName = "Swordsman_victory01_01_j";
                break;
            case "Princess_Smile_J":
                strEffectSoundName = "Swordsman_laughter05_01";
                break;
            // Group K files carry a _k suffix, except the smile file.
            case "Princess_Hurt_K":
                strEffectSoundName = "KansaiGirl_damage02_01_k";
                break;
            case "Princess_Die_K":
                strEffectSoundName = "KansaiGirl_damage05_01_k";
                break;
            case "Princess_Attack_Cry_K":
                strEffectSoundName = "";
                break;
            case "Princess_Power_Attack_Cry_K":
                strEffectSoundName = "KansaiGirl_laughter05_01_k";
                break;
            case "Princess_Buff_Cry_K":
                strEffectSoundName = "KansaiGirl_dialog03_01_k";
                break;
            case "Princess_Buff_Cry_K_2":
                strEffectSoundName = "KansaiGirl_dialog05_01_k";
                break;
            case "Princess_Buff_Cry_K_3":
                strEffectSoundName = "KansaiGirl_move03_01_k";
                break;
            case "Princess_Click_K":
                strEffectSoundName = "KansaiGirl_move01_01_k";
                break;
            case "Princess_Tag_K":
                strEffectSoundName = "KansaiGirl_block02_01_k";
                break;
            case "Princess_Smile_K":
                strEffectSoundName = "KansaiGirl_laughter01_01";
                break;
            // Group L has the second pair of shield keys.
            case "Princess_Hurt_L":
                strEffectSoundName = "sister_damage03_01";
                break;
            case "Princess_Die_L":
                strEffectSoundName = "sister_damage06_01";
                break;
            case "Princess_Attack_Cry_L":
                strEffectSoundName = "sister_attack03_01";
                break;
            case "Princess_Power_Attack_Cry_L":
                strEffectSoundName = "sister_attack05_01";
                break;
            case "Princess_Buff_Cry_L":
                strEffectSoundName = "sister_special01_01_wat";
                break;
            case "Princess_Buff_Cry_L_2":
                strEffectSoundName = "sister_dialog06_01";
                break;
            case "Princess_Click_L":
                strEffectSoundName = "sister_dialog01_01";
                break;
            // Princess_Shield_Up_L uses a move file, while Princess_Shield_Down_L uses a block
            // file.
            case "Princess_Shield_Up_L":
                strEffectSoundName = "sister_move02_01";
                break;
            case "Princess_Shield_Down_L":
                strEffectSoundName = "sister_block01_02";
                break;
            case "Princess_Tag_L":
                strEffectSoundName = "sister_move03_01";
                break;
            case "Princess_Smile_L":
                strEffectSoundName = "";
                break;
            // Enemy keys are grouped by letters A to Z and then AA to AM, with Boss groups further
            // down. A group usually has Attack_Cry variants plus Hurt and Die keys.
            case "Enemy_Attack_Cry_A":
                strEffectSoundName = "Monster_Zombie01_Attack_01";
                break;
            // Enemy_Attack_Cry_A_2 and Enemy_Attack_Cry_R_2 resolve to the same file, one of many
            // shared targets in the enemy groups.
            case "Enemy_Attack_Cry_A_2":
                strEffectSoundName = "Monster_Zombie01_AttackLong_01";
                break;
            case "Enemy_Hurt_A":
                strEffectSoundName = "Monster_Zombie01_Hurt_01";
                break;
            case "Enemy_Die_A":
                strEffectSoundName = "Monster_Zombie01_Death_02";
                break;
            // Groups B, J, M and AE draw on the Troll01 file family. J and AE share every file
            // except their _2 attack key.
            case "Enemy_Attack_Cry_B":
                strEffectSoundName = "Monster_Troll01_AttackLong_02";
                break;
            case "Enemy_Attack_Cry_B_2":
                strEffectSoundName = "Monster_Troll01_Laugh_05";
                break;
            case "Enemy_Attack_Cry_B_3":
                strEffectSoundName = "Monster_Troll01_Attack_01";
                break;
            case "Enemy_Hurt_B":
                strEffectSoundName = "Monster_Troll01_Hurt_01";
                break;
            case "Enemy_Die_B":
                strEffectSoundName = "Monster_Troll01_Death_02";
                break;
            // Groups C, L, AA, AI and AJ use the Troll02 family. AA and AJ map to identical files,
            // and so do L and AI.
            case "Enemy_Attack_Cry_C":
                strEffectSoundName = "Monster_Troll02_Agro_01";
                break;
            case "Enemy_Attack_Cry_C_2":
                strEffectSoundName = "Monster_Troll02_Attack_04";
                break;
            case "Enemy_Attack_Cry_C_3":
                strEffectSoundName = "Monster_Troll02_Attack_01";
                break;
            case "Enemy_Hurt_C":
                strEffectSoundName = "Monster_Troll02_Hurt_02";
                break;
            case "Enemy_Die_C":
                strEffectSoundName = "Monster_Troll02_HurtLong_02";
                break;
            // Group D has a single attack key. Groups AK and AL reuse its hurt and die files and
            // have no attack keys.
            case "Enemy_Attack_Cry_D":
                strEffectSoundName = "Human_CaveMan_AttackLong_01";
                break;
            case "Enemy_Hurt_D":
                strEffectSoundName = "Human_CaveMan_Hurt_01";
                break;
            case "Enemy_Die_D":
                strEffectSoundName = "Human_CaveMan_Death_01";
                break;
            // Groups E and G each have four attack keys drawn from the same Human_Male family.
            case "Enemy_Attack_Cry_E":
                strEffectSoundName = "Human_Male_AttackShort_01";
                break;
            case "Enemy_Attack_Cry_E_2":
                strEffectSoundName = "Human_Male_AttackShort_02";
                break;
            case "Enemy_Attack_Cry_E_3":
                strEffectSoundName = "Human_Male_AttackShort_03";
                break;
            case "Enemy_Attack_Cry_E_4":
                strEffectSoundName = "Human_Male_AttackLong_07";
                break;
            case "Enemy_Hurt_E":
                strEffectSoundName = "Human_Male_HurtShort_01";
                break;
            case "Enemy_Die_E":
                strEffectSoundName = "Human_Male_Death_10";
                break;
            // Group F is the only enemy group whose attack keys include a charge attack file.
            case "Enemy_Attack_Cry_F":
                strEffectSoundName = "Human_Female_Attack_05";
                break;
            case "Enemy_Attack_Cry_F_2":
                strEffectSoundName = "Human_Female_Attack_04";
                break;
            case "Enemy_Attack_Cry_F_3":
                strEffectSoundName = "Human_Female_Attack_01";
                break;
            case "Enemy_Attack_Cry_F_4":
                strEffectSoundName = "Human_Female_AttackCharge_05";
                break;
            case "Enemy_Hurt_F":
                strEffectSoundName = "Human_Female_Hurt_13";
                break;
            case "Enemy_Die_F":
                strEffectSoundName = "Human_Female_DeathLong_11";
                break;
            case "Enemy_Attack_Cry_G":
                strEffectSoundName = "Human_Male_AttackLong_01";
                break;
            case "Enemy_Attack_Cry_G_2":
                strEffectSoundName = "Human_Male_AttackLong_02";
                break;
            case "Enemy_Attack_Cry_G_3":
                strEffectSoundName = "Human_Male_AttackLong_06";
                break;
            case "Enemy_Attack_Cry_G_4":
                strEffectSoundName = "Human_Male_AttackLong_08";
                break;
            case "Enemy_Hurt_G":
                strEffectSoundName = "Human_Male_Death_10";
                break;
            case "Enemy_Die_G":
                strEffectSoundName = "Human_Male_HurtShort_01";
                break;
            // Groups H, Z and AG share files from the same zombie families. H and AG map to
            // identical files, while Z differs in its _2 attack key.
            case "Enemy_Attack_Cry_H":
                strEffectSoundName = "Monster_SlowZombie02_Attack_01";
                break;
            case "Enemy_Attack_Cry_H_2":
                strEffectSoundName = "Monster_BileZombie03_AttackLong_01";
                break;
            case "Enemy_Attack_Cry_H_3":
                strEffectSoundName = "Monster_SlowZombie02_Attack_02";
                break;
            case "Enemy_Hurt_H":
                strEffectSoundName = "Monster_SlowZombie02_Hurt_01";
                break;
            case "Enemy_Die_H":
                strEffectSoundName = "Monster_SlowZombie02_HurtLong_01";
                break;
            case "Enemy_Attack_Cry_I":
                strEffectSoundName = "Monster_VileSlugGiant01_Attack_01";
                break;
            case "Enemy_Attack_Cry_I_2":
                strEffectSoundName = "Monster_VileSlugGiant01_Agro_01";
                break;
            case "Enemy_Attack_Cry_I_3":
                strEffectSoundName = "Monster_VileSlugGiant01_Attack_02";
                break;
            case "Enemy_Hurt_I":
                strEffectSoundName = "Monster_VileSlugGiant01_Hurt_02";
                break;
            case "Enemy_Die_I":
                strEffectSoundName = "Monster_VileSlugGiant01_Death_01";
                break;
            case "Enemy_Attack_Cry_J":
                strEffectSoundName = "Monster_Troll01_Attack_01";
                break;
            case "Enemy_Attack_Cry_J_2":
                strEffectSoundName = "Monster_Troll01_AttackLong_04";
                break;
            case "Enemy_Attack_Cry_J_3":
                strEffectSoundName = "Monster_Troll01_HurtLong_06";
                break;
            case "Enemy_Hurt_J":
                strEffectSoundName = "Monster_Troll01_Hurt_01";
                break;
            case "Enemy_Die_J":
                strEffectSoundName = "Monster_Troll01_Death_02";
                break;
            case "Enemy_Attack_Cry_K":
                strEffectSoundName = "Human_MaleEpic_AttackShort_01";
                break;
            case "Enemy_Attack_Cry_K_2":
                strEffectSoundName = "Human_MaleEpic_AttackShort_02";
                break;
            case "Enemy_Attack_Cry_K_3":
                strEffectSoundName = "Human_MaleEpic_Jump_04";
                break;
            case "Enemy_Hurt_K":
                strEffectSoundName = "Human_MaleEpic_HurtShort_04";
                break;
            case "Enemy_Die_K":
                strEffectSoundName = "Human_MaleEpic_DeathShort_02";
                break;
            case "Enemy_Attack_Cry_L":
                strEffectSoundName = "Monster_Troll02_Attack_02";
                break;
            case "Enemy_Attack_Cry_L_2":
                strEffectSoundName = "Monster_Troll02_Agro_01";
                break;
            case "Enemy_Attack_Cry_L_3":
                strEffectSoundName = "Monster_Troll02_AttackLong_06";
                break;
            case "Enemy_Hurt_L":
                strEffectSoundName = "Monster_Troll02_Hurt_01";
                break;
            case "Enemy_Die_L":
                strEffectSoundName = "Monster_Troll02_Hurt_02";
                break;
            case "Enemy_Attack_Cry_M":
                strEffectSoundName = "Monster_Troll01_Attack_02";
                break;
            case "Enemy_Attack_Cry_M_2":
                strEffectSoundName = "Monster_Troll01_AttackLong_02";
                break;
            case "Enemy_Hurt_M":
                strEffectSoundName = "Monster_Troll01_Hurt_05";
                break;
            case "Enemy_Die_M":
                strEffectSoundName = "Monster_Troll01_HurtLong_06";
                break;
            // In group N, Enemy_Attack_Cry_N and Enemy_Attack_Cry_N_3 point at the same file, so
            // variant keys do not guarantee different sounds.
            case "Enemy_Attack_Cry_N":
                strEffectSoundName = "Monster_GoblinDog01_Agro_01";
                break;
            case "Enemy_Attack_Cry_N_2":
                strEffectSoundName = "Monster_GoblinDog01_Howl_02";
                break;
            case "Enemy_Attack_Cry_N_3":
                strEffectSoundName = "Monster_GoblinDog01_Agro_01";
                break;
            case "Enemy_Hurt_N":
                strEffectSoundName = "Monster_GoblinDog01_Hurt_01";
                break;
            case "Enemy_Die_N":
                strEffectSoundName = "Monster_GoblinDog01_Death_01";
                break;
            case "Enemy_Attack_Cry_O":
                strEffectSoundName = "Monster_Zombie02_Agro_01";
                break;
            case "Enemy_Attack_Cry_O_2":
                strEffectSoundName = "Monster_Zombie02_Attack_01";
                break;
            case "Enemy_Attack_Cry_O_3":
                strEffectSoundName = "Monster_Zombie02_Groan_01";
                break;
            case "Enemy_Hurt_O":
                strEffectSoundName = "Monster_Zombie02_HurtShort_01";
                break;
            case "Enemy_Die_O":
                strEffectSoundName = "Monster_Zombie02_HurtLong_01";
                break;
            // Groups P and AH map to identical files, as do Q and AF, and AD and AM.
            case "Enemy_Attack_Cry_P":
                strEffectSoundName = "Monster_BileZombie01_Attack_01";
                break;
            case "Enemy_Attack_Cry_P_2":
                strEffectSoundName = "Monster_BileZombie01_Agro_01";
                break;
            case "Enemy_Attack_Cry_P_3":
                strEffectSoundName = "Monster_BileZombie01_Attack_02";
                break;
            case "Enemy_Hurt_P":
                strEffectSoundName = "Monster_BileZombie01_Hurt_02";
                break;
            case "Enemy_Die_P":
                strEffectSoundName = "Monster_BileZombie01_Death_01";
                break;
            case "Enemy_Attack_Cry_Q":
                strEffectSoundName = "Monster_Tribal01_Attack_06";
                break;
            case "Enemy_Attack_Cry_Q_2":
                strEffectSoundName = "Monster_Tribal01_Attack_07";
                break;
            case "Enemy_Attack_Cry_Q_3":
                strEffectSoundName = "Monster_Tribal01_AttackLong_02";
                break;
            case "Enemy_Hurt_Q":
                strEffectSoundName = "Monster_Tribal01_Hurt_01";
                break;
            case "Enemy_Die_Q":
                strEffectSoundName = "Monster_Tribal01_Death_01";
                break;
            // Group R mixes Zombie01 files with an ImpFemale01 growl, which group X also uses for
            // X_3.
            case "Enemy_Attack_Cry_R":
                strEffectSoundName = "Monster_Zombie01_Attack_03";
                break;
            case "Enemy_Attack_Cry_R_2":
                strEffectSoundName = "Monster_Zombie01_AttackLong_01";
                break;
            case "Enemy_Attack_Cry_R_3":
                strEffectSoundName = "Monster_ImpFemale01_Growl_01";
                break;
            case "Enemy_Hurt_R":
                strEffectSoundName = "Monster_Zombie01_Hurt_01";
                break;
            case "Enemy_Die_R":
                strEffectSoundName = "Monster_Zombie01_Hurt_07";
                break;
            case "Enemy_Attack_Cry_S":
                strEffectSoundName = "Monster_BileZombie03_Agro_01";
                break;
            case "Enemy_Attack_Cry_S_2":
                strEffectSoundName = "Monster_BileZombie03_AttackLong_01";
                break;
            case "Enemy_Attack_Cry_S_3":
                strEffectSoundName = "Monster_BileZombie03_AttackLong_02";
                break;
            case "Enemy_Hurt_S":
                strEffectSoundName = "Monster_BileZombie03_Hurt_01";
                break;
            case "Enemy_Die_S":
                strEffectSoundName = "Monster_BileZombie03_Hurt_02";
                break;
            case "Enemy_Attack_Cry_T":
                strEffectSoundName = "Monster_Demon02_Taunt_01";
                break;
            case "Enemy_Attack_Cry_T_2":
                strEffectSoundName = "Monster_Demon02_Taunt_02";
                break;
            case "Enemy_Attack_Cry_T_3":
                strEffectSoundName = "Monster_Demon02_Attack_01";
                break;
            case "Enemy_Hurt_T":
                strEffectSoundName = "Monster_Demon02_Hurt_01";
                break;
            case "Enemy_Die_T":
                strEffectSoundName = "Monster_Demon02_HurtLong_01";
                break;
            case "Enemy_Attack_Cry_U":
                strEffectSoundName = "Monster_Serpent01_Attack_01";
                break;
            case "Enemy_Attack_Cry_U_2":
                strEffectSoundName = "Monster_Serpent01_AttackLong_01";
                break;
            case "Enemy_Attack_Cry_U_3":
                strEffectSoundName = "Monster_Serpent01_AttackLong_05";
                break;
            case "Enemy_Hurt_U":
                strEffectSoundName = "Monster_Serpent01_Hurt_04";
                break;
            case "Enemy_Die_U":
                strEffectSoundName = "Monster_Serpent01_Death_01";
                break;
            case "Enemy_Attack_Cry_V":
                strEffectSoundName = "Monster_LizardMonster01_Agro_06";
                break;
            case "Enemy_Attack_Cry_V_2":
                strEffectSoundName = "Monster_LizardMonster01_Agro_11";
                break;
            case "Enemy_Attack_Cry_V_3":
                strEffectSoundName = "Monster_LizardMonster01_Anger_01";
                break;
            case "Enemy_Hurt_V":
                strEffectSoundName = "Monster_LizardMonster01_Hurt_01";
                break;
            case "Enemy_Die_V":
                strEffectSoundName = "Monster_LizardMonster01_Death_02";
                break;
            // All three group W attack keys resolve to the same file.
            case "Enemy_Attack_Cry_W":
                strEffectSoundName = "Pipe_Melody_1";
                break;
            case "Enemy_Attack_Cry_W_2":
                strEffectSoundName = "Pipe_Melody_1";
                break;
            case "Enemy_Attack_Cry_W_3":
                strEffectSoundName = "Pipe_Melody_1";
                break;
            case "Enemy_Hurt_W":
                strEffectSoundName = "Monster_Gremlin01_HurtLong_01";
                break;
            case "Enemy_Die_W":
                strEffectSoundName = "Monster_Gremlin01_HurtLong_02";
                break;
            case "Enemy_Attack_Cry_X":
                strEffectSoundName = "Monster_ImpFemale01_AttackShort_01";
                break;
            case "Enemy_Attack_Cry_X_2":
                strEffectSoundName = "Monster_ImpFemale01_AttackShort_02";
                break;
            case "Enemy_Attack_Cry_X_3":
                strEffectSoundName = "Monster_ImpFemale01_Growl_01";
                break;
            case "Enemy_Hurt_X":
                strEffectSoundName = "Monster_ImpFemale01_Hurt_02";
                break;
            case "Enemy_Die_X":
                strEffectSoundName = "Monster_ImpFemale01_HurtLong_01";
                break;
            case "Enemy_Attack_Cry_Y":
                strEffectSoundName = "Monster_VileSlugGiant01_Attack_01";
                break;
            case "Enemy_Attack_Cry_Y_2":
                strEffectSoundName = "Monster_VileSlugGiant01_Agro_01";
                break;
            case "Enemy_Attack_Cry_Y_3":
                strEffectSoundName = "Monster_VileSlugGiant01_Agro_02";
                break;
            case "Enemy_Hurt_Y":
                strEffectSoundName = "Monster_VileSlugGiant01_Hurt_01";
                break;
            case "Enemy_Die_Y":
                strEffectSoundName = "Monster_VileSlugGiant01_Hurt_02";
                break;
            case "Enemy_Attack_Cry_Z":
                strEffectSoundName = "Monster_SlowZombie02_Attack_01";
                break;
            case "Enemy_Attack_Cry_Z_2":
                strEffectSoundName = "Monster_BileZombie02_Attack_02";
                break;
            case "Enemy_Attack_Cry_Z_3":
                strEffectSoundName = "Monster_SlowZombie02_Attack_02";
                break;
            case "Enemy_Hurt_Z":
                strEffectSoundName = "Monster_SlowZombie02_Hurt_01";
                break;
            case "Enemy_Die_Z":
                strEffectSoundName = "Monster_SlowZombie02_HurtLong_01";
                break;
            case "Enemy_Attack_Cry_AA":
                strEffectSoundName = "Monster_Troll02_Attack_01";
                break;
            case "Enemy_Attack_Cry_AA_2":
                strEffectSoundName = "Monster_Troll02_AttackLong_06";
                break;
            case "Enemy_Attack_Cry_AA_3":
                strEffectSoundName = "Monster_Troll02_Attack_02";
                break;
            case "Enemy_Hurt_AA":
                strEffectSoundName = "Monster_Troll02_Hurt_02";
                break;
            case "Enemy_Die_AA":
                strEffectSoundName = "Monster_Troll02_HurtLong_02";
                break;
            case "Enemy_Attack_Cry_AB":
                strEffectSoundName = "Monster_Demon01_AttackLong_02";
                break;
            case "Enemy_Attack_Cry_AB_2":
                strEffectSoundName = "Monster_Demon01_AttackLong_03";
                break;
            case "Enemy_Attack_Cry_AB_3":
                strEffectSoundName = "Monster_Demon01_Attack_01";
                break;
            case "Enemy_Hurt_AB":
                strEffectSoundName = "Monster_Demon01_Hurt_01";
                break;
            case "Enemy_Die_AB":
                strEffectSoundName = "Monster_Demon01_HurtLong_01";
                break;
            // Group AC has only hurt and die keys, so an attack key for AC would not match.
            case "Enemy_Hurt_AC":
                strEffectSoundName = "Human_Male_Death_01";
                break;
            case "Enemy_Die_AC":
                strEffectSoundName = "Human_Male_HurtShort_01";
                break;
            case "Enemy_Attack_Cry_AD":
                strEffectSoundName = "Monster_BileZombie01_Attack_08";
                break;
            case "Enemy_Attack_Cry_AD_2":
                strEffectSoundName = "Monster_BileZombie01_Attack_09";
                break;
            case "Enemy_Attack_Cry_AD_3":
                strEffectSoundName = "Monster_BileZombie01_Attack_11";
                break;
            case "Enemy_Hurt_AD":
                strEffectSoundName = "Monster_BileZombie01_Hurt_05";
                break;
            case "Enemy_Die_AD":
                strEffectSoundName = "Monster_BileZombie01_Death_01";
                break;
            case "Enemy_Attack_Cry_AE":
                strEffectSoundName = "Monster_Troll01_Attack_01";
                break;
            case "Enemy_Attack_Cry_AE_2":
                strEffectSoundName = "zombie-bite";
                break;
            case "Enemy_Attack_Cry_AE_3":
                strEffectSoundName = "Monster_Troll01_HurtLong_06";
                break;
            case "Enemy_Hurt_AE":
                strEffectSoundName = "Monster_Troll01_Hurt_01";
                break;
            case "Enemy_Die_AE":
                strEffectSoundName = "Monster_Troll01_Death_02";
                break;
            case "Enemy_Attack_Cry_AF":
                strEffectSoundName = "Monster_Tribal01_Attack_06";
                break;
            case "Enemy_Attack_Cry_AF_2":
                strEffectSoundName = "Monster_Tribal01_Attack_07";
                break;
            case "Enemy_Attack_Cry_AF_3":
                strEffectSoundName = "Monster_Tribal01_AttackLong_02";
                break;
            case "Enemy_Hurt_AF":
                strEffectSoundName = "Monster_Tribal01_Hurt_01";
                break;
            case "Enemy_Die_AF":
                strEffectSoundName = "Monster_Tribal01_Death_01";
                break;
            case "Enemy_Attack_Cry_AG":
                strEffectSoundName = "Monster_SlowZombie02_Attack_01";
                break;
            case "Enemy_Attack_Cry_AG_2":
                strEffectSoundName = "Monster_BileZombie03_AttackLong_01";
                break;
            case "Enemy_Attack_Cry_AG_3":
                strEffectSoundName = "Monster_SlowZombie02_Attack_02";
                break;
            case "Enemy_Hurt_AG":
                strEffectSoundName = "Monster_SlowZombie02_Hurt_01";
                break;
            case "Enemy_Die_AG":
                strEffectSoundName = "Monster_SlowZombie02_HurtLong_01";
                break;
            case "Enemy_Attack_Cry_AH":
                strEffectSoundName = "Monster_BileZombie01_Attack_01";
                break;
            case "Enemy_Attack_Cry_AH_2":
                strEffectSoundName = "Monster_BileZombie01_Agro_01";
                break;
            case "Enemy_Attack_Cry_AH_3":
                strEffectSoundName = "Monster_BileZombie01_Attack_02";
                break;
            case "Enemy_Hurt_AH":
                strEffectSoundName = "Monster_BileZombie01_Hurt_02";
                break;
            case "Enemy_Die_AH":
                strEffectSoundName = "Monster_BileZombie01_Death_01";
                break;
            case "Enemy_Attack_Cry_AI":
                strEffectSoundName = "Monster_Troll02_Attack_02";
                break;
            case "Enemy_Attack_Cry_AI_2":
                strEffectSoundName = "Monster_Troll02_Agro_01";
                break;
            case "Enemy_Attack_Cry_AI_3":
                strEffectSoundName = "Monster_Troll02_AttackLong_06";
                break;
            case "Enemy_Hurt_AI":
                strEffectSoundName = "Monster_Troll02_Hurt_01";
                break;
            case "Enemy_Die_AI":
                strEffectSoundName = "Monster_Troll02_Hurt_02";
                break;
            case "Enemy_Attack_Cry_AJ":
                strEffectSoundName = "Monster_Troll02_Attack_01";
                break;
            case "Enemy_Attack_Cry_AJ_2":
                strEffectSoundName = "Monster_Troll02_AttackLong_06";
                break;
            case "Enemy_Attack_Cry_AJ_3":
                strEffectSoundName = "Monster_Troll02_Attack_02";
                break;
            case "Enemy_Hurt_AJ":
                strEffectSoundName = "Monster_Troll02_Hurt_02";
                break;
            case "Enemy_Die_AJ":
                strEffectSoundName = "Monster_Troll02_HurtLong_02";
                break;
            // Groups AK and AL resolve to the same two files.
            case "Enemy_Hurt_AK":
                strEffectSoundName = "Human_CaveMan_Hurt_01";
                break;
            case "Enemy_Die_AK":
                strEffectSoundName = "Human_CaveMan_Death_01";
                break;
            case "Enemy_Hurt_AL":
                strEffectSoundName = "Human_CaveMan_Hurt_01";
                break;
            case "Enemy_Die_AL":
                strEffectSoundName = "Human_CaveMan_Death_01";
                break;
            case "Enemy_Attack_Cry_AM":
                strEffectSoundName = "Monster_BileZombie01_Attack_08";
                break;
            case "Enemy_Attack_Cry_AM_2":
                strEffectSoundName = "Monster_BileZombie01_Attack_09";
                break;
            case "Enemy_Attack_Cry_AM_3":
                strEffectSoundName = "Monster_BileZombie01_Attack_11";
                break;
            case "Enemy_Hurt_AM":
                strEffectSoundName = "Monster_BileZombie01_Hurt_05";
                break;
            case "Enemy_Die_AM":
                strEffectSoundName = "Monster_BileZombie01_Death_01";
                break;
            // Boss groups follow the enemy layout with fewer attack variants in some groups.
            case "Enemy_Attack_Cry_Boss_A":
                strEffectSoundName = "Monster_BileZombie03_AttackLong_01";
                break;
            case "Enemy_Attack_Cry_Boss_A_2":
                strEffectSoundName = "Monster_BileZombie03_AttackLong_02";
                break;
            case "Enemy_Hurt_Boss_A":
                strEffectSoundName = "Monster_BileZombie03_Hurt_01";
                break;
            case "Enemy_Die_Boss_A":
                strEffectSoundName = "Monster_BileZombie03_Death_01";
                break;
            // Boss_B and Boss_C share their hurt and die files, and Boss_C's only attack file is
            // the same as Boss_B's first.
            case "Enemy_Attack_Cry_Boss_B":
                strEffectSoundName = "Monster_BileZombie02_Attack_02";
                break;
            case "Enemy_Attack_Cry_Boss_B_2":
                strEffectSoundName = "Monster_BileZombie02_Attack_01";
                break;
            case "Enemy_Hurt_Boss_B":
                strEffectSoundName = "Monster_BileZombie02_Hurt_01";
                break;
            case "Enemy_Die_Boss_B":
                strEffectSoundName = "Monster_BileZombie02_Death_01";
                break;
            case "Enemy_Attack_Cry_Boss_C":
                strEffectSoundName = "Monster_BileZombie02_Attack_02";
                break;
            case "Enemy_Hurt_Boss_C":
                strEffectSoundName = "Monster_BileZombie02_Hurt_01";
                break;
            case "Enemy_Die_Boss_C":
                strEffectSoundName = "Monster_BileZombie02_Death_01";
                break;
            case "Enemy_Attack_Cry_Boss_D":
                strEffectSoundName = "Monster_FireBeast01_Attack_04";
                break;
            case "Enemy_Attack_Cry_Boss_D_2":
                strEffectSoundName = "Monster_FireBeast01_AttackLong_01";
                break;
            case "Enemy_Hurt_Boss_D":
                strEffectSoundName = "Monster_FireBeast01_Hurt_01";
                break;
            case "Enemy_Die_Boss_D":
                strEffectSoundName = "Monster_FireBeast01_DeathLong_01";
                break;
            case "Enemy_Attack_Cry_Boss_E":
                strEffectSoundName = "Monster_SlimeGiant01_Attack_01";
                break;
            case "Enemy_Attack_Cry_Boss_E_2":
                strEffectSoundName = "Monster_SlimeGiant01_Attack_02";
                break;
            case "Enemy_Attack_Cry_Boss_E_3":
                strEffectSoundName = "Monster_SlimeGiant01_Growl_01";
                break;
            case "Enemy_Hurt_Boss_E":
                strEffectSoundName = "Monster_SlimeGiant01_Hurt_01";
                break;
            case "Enemy_Die_Boss_E":
                strEffectSoundName = "Monster_SlimeGiant01_Death_01";
                break;
            case "Enemy_Attack_Cry_Boss_F":
                strEffectSoundName = "Monster_Demon02_Attack_01";
                break;
            case "Enemy_Attack_Cry_Boss_F_2":
                strEffectSoundName = "Monster_Demon02_Attack_02";
                break;
            case "Enemy_Attack_Cry_Boss_F_3":
                strEffectSoundName = "Monster_Demon02_Agro_01";
                break;
            case "Enemy_Hurt_Boss_F":
                strEffectSoundName = "Monster_Demon02_Hurt_01";
                break;
            case "Enemy_Die_Boss_F":
                strEffectSoundName = "Monster_Demon02_Death_01";
                break;
            // Boss G's attack keys use a GnomeFemale01 family, while its hurt and die keys use
            // ImpFemale01 files.
            case "Enemy_Attack_Cry_Boss_G":
                strEffectSoundName = "Monster_GnomeFemale01_Attack_03";
                break;
            case "Enemy_Attack_Cry_Boss_G_2":
                strEffectSoundName = "Monster_GnomeFemale01_Agro_02";
                break;
            case "Enemy_Hurt_Boss_G":
                strEffectSoundName = "Monster_ImpFemale01_Hurt_02";
                break;
            case "Enemy_Die_Boss_G":
                strEffectSoundName = "Monster_ImpFemale01_Death_02";
                break;
            case "Enemy_Attack_Cry_Boss_H":
                strEffectSoundName = "Monster_SlimeGiant01_Attack_01";
                break;
            case "Enemy_Attack_Cry_Boss_H_2":
                strEffectSoundName = "Monster_SlimeGiant01_Growl_02";
                break;
            case "Enemy_Attack_Cry_Boss_H_3":
                strEffectSoundName = "Monster_SlimeGiant01_Agro_01";
                break;
            case "Enemy_Hurt_Boss_H":
                strEffectSoundName = "Monster_SlimeGiant01_Hurt_03";
                break;
            case "Enemy_Die_Boss_H":
                strEffectSoundName = "Monster_SlimeGiant01_Death_01";
                break;
            case "Enemy_Attack_Cry_Boss_I":
                strEffectSoundName = "Monster_LargeCat01_Attack_01";
                break;
            case "Enemy_Attack_Cry_Boss_I_2":
                strEffectSoundName = "Monster_LargeCat01_Growl_01";
                break;
            case "Enemy_Attack_Cry_Boss_I_3":
                strEffectSoundName = "Monster_LargeCat01_Growl_02";
                break;
            case "Enemy_Hurt_Boss_I":
                strEffectSoundName = "Monster_LargeCat01_Hurt_01";
                break;
            case "Enemy_Die_Boss_I":
                strEffectSoundName = "Monster_LargeCat01_Death_01";
                break;
            case "Enemy_Attack_Cry_Boss_Z":
                strEffectSoundName = "growl_6";
                break;
            case "Enemy_Attack_Cry_Boss_Z_2":
                strEffectSoundName = "";
                break;
            case "Enemy_Hurt_Boss_Z":
                strEffectSoundName = "";
                break;
            case "Enemy_Die_Boss_Z":
                strEffectSoundName = "DragonDie";
                break;
            // Enemy_Attack_Cry_Boss_UNLIMITED is a single key with no hurt or die counterpart.
            case "Enemy_Attack_Cry_Boss_UNLIMITED":
                strEffectSoundName = "Monster_Demon02_AttackLong_03";
                break;
            // The remaining keys are not tied to a group. They cover weapon, spell, buff,
            // interface and music cues, many mapped to files of the same name.
            case "Dragon_Cry":
                strEffectSoundName = "Dragon_Cry";
                break;
            case "Sword_Hurt":
                strEffectSoundName = "Sword_Hurt";
                break;
            // Door_Open and InDoor_Open select a full and a short door file.
            case "Door_Open":
                strEffectSoundName = "Door";
                break;
            case "InDoor_Open":
                strEffectSoundName = "Door_Short";
                break;
            // Weapon_Rotate_1's target contains a space, so the asset must be named with that
            // space.
            case "Weapon_Rotate_1":
                strEffectSoundName = "sword sound";
                break;
            case "Weapon_Rotate_2":
                strEffectSoundName = "Sword_Rotate";
                break;
            case "Weapon_Bomb":
                strEffectSoundName = "Bomb";
                break;
            case "Weapon_Bomb_2":
                strEffectSoundName = "Weapon_Bomb_2";
                break;
            case "Weapon_Bomb_3":
                strEffectSoundName = "Weapon_Bomb_3";
                break;
            case "Weapon_Bomb_4":
                strEffectSoundName = "Weapon_Bomb_4";
                break;
            case "Weapon_Bomb_5":
                strEffectSoundName = "Weapon_Bomb_5";
                break;
            case "Weapon_Bomb_6":
                strEffectSoundName = "Weapon_Bomb_6";
                break;
            case "Electronic":
                strEffectSoundName = "Electricity";
                break;
            // Shot_2's target contains spaces and a hyphen and must match the asset name character
            // for character.
            case "Shot_1":
                strEffectSoundName = "Snipe";
                break;
            case "Shot_2":
                strEffectSoundName = "Rupture - Concrete_Impact_B02";
                break;
            case "Shot_3":
                strEffectSoundName = "Shot_3";
                break;
            case "BloodShot":
                strEffectSoundName = "BloodShot";
                break;
            case "Dragon_Fly_Long":
                strEffectSoundName = "Dragon_Fly_Long";
                break;
            case "Dragon_Fly_Short":
                strEffectSoundName = "Dragon_Fly_Short";
                break;
            case "Dragon_Breath_Short":
                strEffectSoundName = "Dragon_Breath_Short";
                break;
            case "Dragon_Breath_Middle":
                strEffectSoundName = "Dragon_Breath_Middle";
                break;
            case "Dragon_Breath_Long":
                strEffectSoundName = "Dragon_Breath_Long";
                break;
            case "Bite":
                strEffectSoundName = "Bite";
                break;
            case "Reload_1":
                strEffectSoundName = "ShotgunShell_Land_Lino_03";
                break;
            case "DefenceByShield":
                strEffectSoundName = "Defence";
                break;
            case "Thunder":
                strEffectSoundName = "Thunder";
                break;
            case "EarthQuake":
                strEffectSoundName = "EarthQuake";
                break;
            case "Fire":
                strEffectSoundName = "Fire";
                break;
            case "FireStart":
                strEffectSoundName = "FireStart";
                break;
            case "Flame":
                strEffectSoundName = "Flame";
                break;
            case "Ice":
                strEffectSoundName = "Ice";
                break;
            case "Ball_Hit":
                strEffectSoundName = "Ball_Hit";
                break;
            case "Parasite":
                strEffectSoundName = "parasite";
                break;
            case "NeedleRain":
                strEffectSoundName = "NeedleRain";
                break;
            case "WindBig":
                strEffectSoundName = "WindBig";
                break;
            case "WindSmall":
                strEffectSoundName = "WindSmall";
                break;
            case "Invinsible":
                strEffectSoundName = "Invinsible";
                break;
            // Buff and status keys. BlackPoison and ArmorBreak are the ones in this run redirected
            // to differently named files.
            case "Recovery":
                strEffectSoundName = "Recovery";
                break;
            case "RemoveBuff":
                strEffectSoundName = "RemoveBuff";
                break;
            case "ATKUp":
                strEffectSoundName = "ATKUp";
                break;
            case "ATKDown":
                strEffectSoundName = "ATKDown";
                break;
            case "DEFUp":
                strEffectSoundName = "DEFUp";
                break;
            case "STRegenUp":
                strEffectSoundName = "STRegenUp";
                break;
            case "Heal":
                strEffectSoundName = "Heal";
                break;
            case "Concentration":
                strEffectSoundName = "Concentration";
                break;
            case "BlackPoison":
                strEffectSoundName = "PostEffect3";
                break;
            case "CriticalUp":
                strEffectSoundName = "CriticalUp";
                break;
            case "ArmorBreak":
                strEffectSoundName = "WeaponBreaking";
                break;
            // Inventory open and close reuse chest files.
            case "InventoryOpen":
                strEffectSoundName = "ChestOpen";
                break;
            case "InventoryClose":
                strEffectSoundName = "ChestClose";
                break;
            case "ItemBoxOpen":
                strEffectSoundName = "ItemBoxOpen";
                break;
            // BossAppear plays a music sting through this effect path, so it follows the effect
            // volume rather than the music volume.
            case "BossAppear":
                strEffectSoundName = "MUSIC_EFFECT_Orchestral_Battle_Negative_stereo";
                break;
            case "Victory":
                strEffectSoundName = "Victory";
                break;
            case "Lose":
                strEffectSoundName = "Lose";
                break;
            // LevelUp maps to Level_Up, with an underscore the key lacks.
            case "LevelUp":
                strEffectSoundName = "Level_Up";
                break;
            case "LevelEffect":
                strEffectSoundName = "LevelEffect";
                break;
            // Shop open and close use two different laugh files from one monster family.
            case "ShopOpen":
                strEffectSoundName = "Monster_Demon03_Laugh_02";
                break;
            case "ShopClose":
                strEffectSoundName = "Monster_Demon03_Laugh_03";
                break;
            case "PoisonSnake":
                strEffectSoundName = "Monster_LargeCat01_Hurt_03";
                break;
            // FootStep is the last case. Any key not listed above leaves strEffectSoundName
            // unchanged.
            case "FootStep":
                strEffectSoundName = "FootStep";
                break;
        }

        // Resources.Load searches every Resources folder and takes a path without the file
        // extension, so "Sound/Effect/Bite" finds an asset named Bite in a Sound/Effect folder. It
        // returns null when no AudioClip exists at that path.
        AudioClip targetAudioClip = Resources.Load<AudioClip>("Sound/Effect/" + strEffectSoundName);
        // Ending here before the pool is touched means a missing or misnamed clip leaves no object
        // checked out. Nothing is logged, so a typo in a case target shows up only as silence.
        if (targetAudioClip == null) yield break;

        // The object chosen here belongs to this coroutine until it is handed to UncallClip.
        GameObject ObjectSound;
        // Empty pool: create a new source object. With two sounds playing and none returned, a
        // third request instantiates a third object; all three are pushed back later, leaving
        // three in the pool.
        if (StackAudioObject.Count < 1)
        {
            // The prefab must carry an AudioSource, since GetComponent below is used without a
            // null check. Instantiate without a parent places the copy at the scene root.
            ObjectSound =
                Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab") as GameObject);
        }
        else
        {
            // Reuses the most recently returned object. It stays inactive until SetActive below.
            ObjectSound = StackAudioObject.Pop();
        }

        AudioSource Audio = ObjectSound.GetComponent<AudioSource>();
        // The clip is replaced on every checkout, so a reused object carries no sound from its
        // last use.
        Audio.clip = targetAudioClip;

        // Read before playing and used as the wait time. A 1.5-second clip keeps this object out
        // of the pool for 1.5 seconds of scaled game time.
        float Clip_Length = Audio.clip.length;
        // Volume comes from the stored EffectVolume setting at play time. Changing the setting
        // later does not alter effects that are already playing.
        Audio.volume = ObscuredPrefs.GetFloat("EffectVolume");
        // Activated before Play, because an AudioSource on an inactive GameObject does not play.
        ObjectSound.SetActive(true);
        Audio.Play();

        // WaitForSeconds follows Time.timeScale. Slowing time lengthens the wait, and a time scale
        // of zero holds the object out of the pool until time resumes.
        yield return new WaitForSeconds(Clip_Length);

        arrUnCallClip.Clear();
        // Index 0 is filled with the key, though UncallClip reads only index 1.
        arrUnCallClip.Add(Type);
        arrUnCallClip.Add(ObjectSound);

        // Deactivating and pushing happen only here, after playback, so the object is not
        // reachable from the pool while its clip is still sounding.
        UncallClip(arrUnCallClip);
        // Waits one more frame before the coroutine ends. The object is already back in the pool
        // by then.
        yield return new WaitForSeconds(0f);
    }

    /// <summary>
    /// Deactivates the object at index 1 of arrUnCallClip and returns it to the pool. Element 1
    /// must be a GameObject with an AudioSource, since IE_CallClip fetches one from any popped
    /// object. Pushing the same object twice would let two later requests share one source.
    /// </summary>
    public void UncallClip(ArrayList arrUnCallClip) // 소리끄기함수
    {
        GameObject InUseObjectSound = (GameObject) arrUnCallClip[1];
        // Deactivating stops the AudioSource and hides the object until its next checkout.
        InUseObjectSound.SetActive(false);

        //재사용오브젝트 넣어두기
        StackAudioObject.Push(InUseObjectSound);
    }

    // 메인 BGM 교체
    public void MainBgmChange(string BgmName)
    {
        // Calls are not queued. A second call during the half-second fade starts another
        // coroutine, and both go on to load and play a track.
        StartCoroutine("IE_MainBgmChange", BgmName);
    }

    /// <summary>
    /// Fades the current music to silence, swaps the clip and fades back in. The fade-out tween and
    /// the wait both last 0.5 seconds, so the clip change lands at the end of the fade.
    /// </summary>
    IEnumerator IE_MainBgmChange(string BgmName)
    {
        // DOFade tweens the AudioSource volume to 0 on an ease-in exponential curve. That curve
        // keeps most of the volume until late in the half second and drops sharply at the end.
        Main_Bgm.DOFade(0, 0.5f).SetEase(Ease.InExpo);
        yield return new WaitForSeconds(0.5f);

        switch (BgmName)
        {
            case "Dungeon_J":
                BgmName = "Dungeon_A";
                break;
            case "Dungeon_K":
                BgmName = "Dungeon_B";
                break;
            case "Dungeon_L":
                BgmName = "Dungeon_C";
                break;
            case "Dungeon_M":
                BgmName = "Dungeon_D";
                break;
            case "Dungeon_N":
                BgmName = "Dungeon_E";
                break;
            case "Dungeon_O":
                BgmName = "Dungeon_F";
                break;
            case "Dungeon_P":
                BgmName = "Dungeon_G";
                break;
            case "Dungeon_Q":
                BgmName = "Dungeon_H";
                break;
            case "Dungeon_R":
                BgmName = "Dungeon_I";
                break;
            // Dungeon_S is the one remap that does not follow the nine-letter offset: it goes to
            // Dungeon_Z instead of Dungeon_J.
            case "Dungeon_S":
                BgmName = "Dungeon_Z";
                break;
        }

        // Resources.Load returns null for a name with no AudioClip under Sound/BGM, leaving the
        // source without a clip.
        Main_Bgm.clip = Resources.Load<AudioClip>("Sound/BGM/" + BgmName);
        // Play restarts from the beginning even when the same track was already playing. It runs
        // at the volume the fade-out left, normally 0.
        Main_Bgm.Play();

        // Fades back in only while BattleEnd_YN on the Battle_Manager child equals "N". For any
        // other value the new track keeps playing at the faded-out volume until something else
        // raises it. The lookup runs on every change and throws if Manager or that child is
        // missing.
        if (Manager.transform.Find("Battle_Manager").GetComponent<Battle_Manager_Cntr>().BattleEnd_YN == "N")
        {
            // Fades to the stored MusicVolume over 0.5 seconds on the same curve, so the level
            // stays low for most of that time before rising to the setting.
            Main_Bgm.DOFade(ObscuredPrefs.GetFloat("MusicVolume"), 0.5f).SetEase(Ease.InExpo);
        }

        // Ends after one frame, while the fade-in continues on its own as a tween.
        yield return new WaitForSeconds(0f);
    }
}
