/*
 * Plays the on-screen display of one card attack and applies its damage, cures and revives to
 * summoners in time with the animation. PlaySkill picks the attacker, defender and skill display,
 * and puts default effects in place of any that are not downloaded. It may darken bystanders,
 * focus on the attacker or run a feature camera, then yields on the attacker's UseSkill and undoes
 * the camera and darkness before calling on_finish. During UseSkill the attacker calls OnAttack,
 * which fires bullets (PlayBullet) or plays hit effects directly (PlayDamages). Both paths start
 * AttackEffectDamage timers, and each timer calls OneSegmentAttack to apply the next
 * server-computed attack segment. The per-attack fields (segment counter, hit display counter,
 * skill duration, summoner lists) are reset or rebuilt by each PlaySkill call and shared by all
 * the coroutines it starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using game_main;
using static game_main.game_card;

public class SkillPlayer : MonoBehaviour {

    /// <summary>
    /// Summoners outside the current attack, filled by GetDark and read again by GetWhite so that
    /// the same set is brightened back.
    /// </summary>
    List<Summoner> dark_summoner_list = new List<Summoner>();

    public BattleUICtl battleUICtl;
    /// <summary>
    /// Supplies summoner lookup, the player and enemy lists, static timing settings and the feature
    /// camera counters that IsTriggerFeatureCamera carries from one attack to the next.
    /// </summary>
    public BattleGlobalData battleGlobalData;
    BDOneCardAttack m_attack;
    public SkillShow m_skillShow;
    Summoner m_attacker;
    Summoner m_defender;

    /// <summary>
    /// Targets of every segment plus the attacker, without duplicates; these summoners stay lit in
    /// GetDark and stay visible in the feature camera layout.
    /// </summary>
    List<Summoner> in_battle_summoner_list;

    /// <summary>
    /// Seconds from the attack moment until the last hit effect or damage interval ends;
    /// WaitSkillEnd waits this long before marking the skill as over.
    /// </summary>
    float skill_duration;

    const int FOCUS_EFFECT_ID = 46;

    /// <summary>
    /// Index of the next attack segment to apply. OneSegmentAttack adds one per call, and hit
    /// effects with target 3 read it to find which summoners to play on.
    /// </summary>
    int m_attack_segment;
    /// <summary>
    /// Sum of damage interval counts over all hit displays, so the number of segments the display
    /// timing drives; hit displays with 3 and 2 intervals give 5.
    /// </summary>
    int m_skill_show_seg;
    /// <summary>
    /// Index of the next hit display entry PlayBulletDamages will claim; shared by every bullet of
    /// one attack.
    /// </summary>
    int bullet_hit_display_count;

    void Start() {
    }

    /// <summary>
    /// Coroutine that runs one attack from start to finish: resolves the display, shows attack
    /// labels, optionally darkens and focuses, optionally runs the feature camera, yields on
    /// UseSkill, then restores camera and brightness before invoking on_finish.
    /// </summary>
    public IEnumerator PlaySkill(BDOneCardAttack attack, Action on_finish, bool is_attack_together) {
        // Both counters must start at zero for every attack, because segments and hit displays are
        // consumed in order from the start of their lists.
        m_attack_segment = 0;
        bullet_hit_display_count = 0;

        m_attack = attack;
        m_attacker = battleGlobalData.GetSummonerByBattleCharacter( m_attack.attacker );
        m_defender = battleGlobalData.GetSummonerByBattleCharacter( m_attack.target );

        m_skillShow = SkillShowModel.GetSkillShowByBSMSkill(m_attack.used_skill, m_attacker.battleCharacterInfo.base_info.is_awaken);

        // A nonzero default_type_id overrides the skill display with the first skill of that card,
        // at level 1, using the awakened form when the card's awake.a0 equals that id.
        int default_type_id = m_attacker.battleCharacterInfo.base_info.default_type_id;
        if (default_type_id != 0) {
            Card default_skill_card = GameData.GetCardByID(default_type_id);
            int skill_id = default_skill_card.s[0];
            bool is_awake = default_skill_card.awake.a0 == default_type_id;
            m_skillShow = SkillShowModel.GetSkillShowBySkillId(skill_id, 1, is_awake);
        }

        // Must run before the interval count and before skill_show is published, so every later
        // reader sees the replaced effects.
        CheckSkillEffectDownloaded(ref m_skillShow);

        // Counts the damage intervals; OneSegmentAttack compares its counter to this to decide
        // when to apply the remaining segments together.
        m_skill_show_seg = 0;
        if (m_skillShow.play_attack_effect_info_list != null) {
            foreach (PlayAttackEffectInfo play_attack_Effect_Info in m_skillShow.play_attack_effect_info_list) {
                if (play_attack_Effect_Info.attack_effect_info.damage_interval_list != null) {
                    m_skill_show_seg += play_attack_Effect_Info.attack_effect_info.damage_interval_list.Count;
                }
            }
        }
        
        battleGlobalData.skill_show = m_skillShow;

        // Built before GetDark and the feature camera layout, both of which read it.
        in_battle_summoner_list = GetInBattleSummonerList();

        // The skill name is shown only for skills with a cooldown above zero.
        if (m_attack.used_skill.max_cd > 0) {
            m_attacker.ShowSkillName(m_attack.used_skill);
        }

        // Counterattacks, revenge, combos and the other follow-up attack kinds get a label over
        // the attacker, taken from DocmData by id or from the label table.
        if (m_attack.attack_type == EnumBSMAttackType.AtkBack) {
            string atk_back_txt = DocmData.GetSkillEffectNameById(7);
            m_attacker.ShowBuffName(atk_back_txt);
        }
        else if (m_attack.attack_type == EnumBSMAttackType.Revenge) {
            string revenge_txt = DocmData.GetSkillEffectNameById(215);
            m_attacker.ShowBuffName(revenge_txt);
        }
        else if (m_attack.attack_type == EnumBSMAttackType.ComboAtk) {
            m_attacker.ShowBuffName(DocmData.GetSkillEffectNameById(20));
        }
        else if (m_attack.attack_type == EnumBSMAttackType.AppendAtk) {
            m_attacker.ShowBuffName(BattleSceneUtil.GetLabelById(EnumLabelId.AppendAtk));
        }
        else if (m_attack.attack_type == EnumBSMAttackType.AtkBackAfterAttackedMutiple) {
            m_attacker.ShowBuffName(DocmData.GetSkillEffectNameById(216));
        }
        else if (m_attack.attack_type == EnumBSMAttackType.PassiveResurgence) {
            m_attacker.ShowBuffName(DocmData.GetSkillEffectNameById(226));
        }
        else if (m_attack.attack_type == EnumBSMAttackType.AtkBackWithSkill2) {
            m_attacker.ShowBuffName(DocmData.GetSkillEffectNameById(227));
        }
        else if (m_attack.attack_type == EnumBSMAttackType.AtkBackBeforeDead) {
            m_attacker.ShowBuffName(DocmData.GetSkillEffectNameById(248));
        }

        // Hooked before UseSkill starts so the attacker's animation can call back into this player
        // at the hit and return moments.
        m_attacker.onAttack = OnAttack;
        m_attacker.onGoBack = OnGoBack;

        // This call also moves the feature camera counters in battleGlobalData, so it must happen
        // exactly once per attack.
        bool is_trigger_feature_camera = IsTriggerFeatureCamera(is_attack_together);

        bool is_focus = false;
        bool get_dark = false;

        BSMStaticInfo dungeon_info = BattleStateManager.GetInstance().DungeonInfo.static_info;
        EnumBSMDungeonType dungeon_type = dungeon_info.dungeon_type;

        // Focus happens for skills with index 3 or more, or when the feature camera fires, but
        // only outside joint attacks and only in Normal or Trial dungeons.
        if (m_attack.used_skill.skill_index >= 3 || is_trigger_feature_camera) {
            if (!is_attack_together) {
                if (dungeon_type == EnumBSMDungeonType.Normal || dungeon_type == EnumBSMDungeonType.Trial) {
                    is_focus = true;

                    // Focus and darkening run at time scale 1, and the battle time scale is put
                    // back once the focus is done.
                    BattleDisplayManager.instance.SetTimeScale(1f);
                    m_attacker.PlayGeneralEffectAsync(BDGeneralEffectId.CameraFocus);
                    GetDark();
                    // Remembered so the same attack brightens the bystanders again at the end.
                    get_dark = true;
                    yield return FocusSummoner.Focus(m_attacker, is_trigger_feature_camera, FocusStayOverCallback);
                    BattleDisplayManager.instance.SetTimeScale( battleGlobalData.static_info.battle_time_scale );
                }
            }
        }

        if (m_attacker.battleCharacterInfo.battle_info.is_player) {
            if (dungeon_type == EnumBSMDungeonType.Normal || dungeon_type == EnumBSMDungeonType.Arena) {
                if (!is_trigger_feature_camera && !is_focus) {
                    // WaitForSeconds counts scaled time, so multiplying by Time.timeScale keeps
                    // the real pause at stay_time_before_attack; 500 ms at time scale 2 waits 1.0
                    // scaled seconds, which is 0.5 real seconds.
                    yield return new WaitForSeconds(battleGlobalData.static_info.stay_time_before_attack / 1000f * Time.timeScale);
                }
            }
        }

        if (is_trigger_feature_camera) {
            PlayFeatureCamera();
        }

        if (is_trigger_feature_camera) {
            yield return new WaitForSeconds(0.1f * battleGlobalData.static_info.feature_camera_time_scale);
        }
        // Computed after PlayFeatureCamera has set is_in_feature_camera, so CalculateHitTime picks
        // the feature camera end points when the camera is on.
        skill_duration = CalculateSkillDuration();
        yield return m_attacker.UseSkill(battleGlobalData.GetSummonerByBattleCharacter(m_attack.target), m_skillShow, battleGlobalData);

        if (is_trigger_feature_camera) {
            yield return new WaitForSeconds(0.25f * battleGlobalData.static_info.feature_camera_time_scale);
        }

        if (is_trigger_feature_camera) {
            StopFeatureCamera();
        }

        // Brightening back also runs at time scale 1 and waits to finish before on_finish, so the
        // next attack starts on a lit scene.
        if (get_dark) {
            BattleDisplayManager.instance.SetTimeScale(1f);
            yield return GetWhite();
            BattleDisplayManager.instance.SetTimeScale(battleGlobalData.static_info.battle_time_scale);
        }

        on_finish.Invoke();
    }

    /// <summary>
    /// Only the first bullet group is used. With bullets, the damages and the skill end are driven
    /// by the bullets' arrival; without them, hit effects and the skill end timer start at once.
    /// </summary>
    private void OnAttack() {
        SkillShow show = m_skillShow;
        if (show.bulletList != null && show.bulletList.Count > 0 && show.bulletList[0].Count > 0) {
            List<ShootBulletInfo> currentBullets = show.bulletList[0];
            StartCoroutine(PlayBullet(currentBullets));
            return;
        }

        StartCoroutine( PlayDamages() );
        StartCoroutine( WaitSkillEnd(skill_duration) );
    }

    /// <summary>
    /// After the given time, applies the attack-level buff display and sets skillEnd on the
    /// attacker, which marks the skill as over.
    /// </summary>
    IEnumerator WaitSkillEnd(float time) {
        yield return new WaitForSeconds(time);

        BattleSceneUtil.HandleBuffDisplay( m_attack.buff_display, battleGlobalData, false );

        m_attacker.skillEnd = true;
    }

    /// <summary>
    /// Walks the hit displays, adding each play_time to a running offset, and takes the latest
    /// point at which any display's hit ends. Play times 0.2 and 0.3 with hit times 1.0 and 0.4
    /// give ends 1.2 and 0.9, so 1.2.
    /// </summary>
    float CalculateSkillDuration() {
        float total_duration = 0;

        if (m_skillShow.play_attack_effect_info_list != null) {
            float tmp_duration = 0;
            for (int i = 0, size = m_skillShow.play_attack_effect_info_list.Count; i < size; ++i) {
                PlayAttackEffectInfo play_attack_effect_info = m_skillShow.play_attack_effect_info_list[i];
                // Offsets accumulate because PlayDamages waits each play_time in turn before the
                // next entry.
                tmp_duration += play_attack_effect_info.play_time;

                float hit_time = tmp_duration + CalculateHitTime(play_attack_effect_info.attack_effect_info);

                total_duration = Mathf.Max(hit_time, total_duration);
            }
        }

        return total_duration;
    }

    /// <summary>
    /// A hit lasts as long as the longer of its effect and its damage intervals. An effect end
    /// point of 0.5 with round_interval 2 gives 1.0; intervals 0.3 and 0.3 give 0.6; the result is
    /// 1.0.
    /// </summary>
    float CalculateHitTime(AttackEffectInfo hit) {
        float attack_time = 0;

        float effect_time = 0;
        float damage_time = 0;

        if (hit.effect != null) {
            EffectInfo effect = hit.effect;
            float curve_point_time = battleGlobalData.is_in_feature_camera ? effect.feature_camera_round_end_time_point : effect.round_end_time_point;

            effect_time += curve_point_time * battleGlobalData.static_info.round_interval;
        }

        if (hit.damage_interval_list != null) {
            foreach (float time in hit.damage_interval_list) {
                damage_time += time;
            }
        }

        attack_time = Mathf.Max(effect_time, damage_time);

        return attack_time;
    }

    /// <summary>
    /// Applies one attack segment per call: each one-to-one entry is routed by damage type (other
    /// types are passed over), then the segment's buff display runs.
    /// </summary>
    void OneSegmentAttack() {
        if (m_attack_segment < m_attack.attack_segment_list.Count) {
            BDAttackSegment segment = m_attack.attack_segment_list[m_attack_segment];
            foreach (BDAttack1v1 bd_one_attack in segment.one2one_attack_list) {
                if (bd_one_attack.damage_type == EnumBSMDamageType.Attack) {
                    DamageOneCharacter(bd_one_attack);
                }
                else if (bd_one_attack.damage_type == EnumBSMDamageType.Cure) {
                    CureOneCharacter(bd_one_attack);
                }
                else if (bd_one_attack.damage_type == EnumBSMDamageType.Resurgence) {
                    ResurgenceOneCharacter(bd_one_attack);
                }
            }

            BattleSceneUtil.HandleBuffDisplay(segment.buff_display, battleGlobalData, false);
            
        }
        else {
            // The counter still advances after this, so the next call moves further past the end
            // as well.
            Debuger.LogError("Attack Segment Exceed Bound: " + (m_attack_segment + 1));
        }

        ++m_attack_segment;

        // Once the display intervals are used up, any remaining segments are applied here in one
        // chain. With 5 segments and 3 intervals, the third call applies segment 2, then recurses
        // to apply 3 and 4, and stops at 5.
        if (m_attack_segment >= m_skill_show_seg && m_attack_segment < m_attack.attack_segment_list.Count) {
            OneSegmentAttack();
        }
    }

    private void OnGoBack() {
        m_attacker.ResetPositionAndRotation();
    }

    /// <summary>
    /// Fires the bullets in order, each after its own shootTime wait. attack_segment moves forward
    /// once per bullet entry whatever its kind, so in SkillSegmentTargets mode the nth bullet aims
    /// at the targets of the nth segment. A bullet with no matching segment is skipped; when it is
    /// the last, the skill end still starts after its travel time.
    /// </summary>
    IEnumerator PlayBullet(List<ShootBulletInfo> bulletList) {
        int attack_segment = 0;

        for (int n = 0; n < bulletList.Count; ++n) {
            ShootBulletInfo shoot_info = bulletList[n];
            yield return new WaitForSeconds(shoot_info.shootTime);

            Bullet bullet = shoot_info.bullet;
            EffectInfo bullet_effect = bullet.effect;
            Vector3 bullet_start_position = Vector3.zero;

            // Bullets leave from the effect's mount point on the attacker, or from "foot_socket"
            // when none is set, and fly to each target's "stomach_socket".
            string mount_point_name = string.IsNullOrEmpty(bullet_effect.mount_point_name) ? "foot_socket" : bullet_effect.mount_point_name;
            Transform mount_point = Util.GetTrans(m_attacker.transform, mount_point_name);
            bullet_start_position = mount_point.position;
            // One bullet at the defender; the last entry's bullet carries the last_bullet flag
            // that later starts the skill end.
            if (bullet.move_dest == BulletMoveDest.SINGLE) {
                Summoner target = m_defender;
                GameObject bullet_effect_go = ResMgr.GetEffect(bullet_effect.fileName, parent: m_attacker.transform);
                Vector3 bullet_move_destination = Util.GetTrans(target.transform, "stomach_socket").position;

                BattleSceneUtil.AddChild(m_attacker.gameObject, bullet_effect_go);
                bullet_effect_go.transform.position = bullet_start_position;

                Hashtable extra = new Hashtable();
                if (n == bulletList.Count - 1) {
                    extra.Add("last_bullet", true);
                }

                StartCoroutine(bullet_effect_go.transform.Ext_Move(bullet_move_destination, bullet_effect.duration, BulletMoveToEndCallback, extra));

                StartCoroutine(DelayPlayDamages(bullet_effect.duration, n == bulletList.Count - 1));
            }
            else if (bullet.move_dest == BulletMoveDest.ENEMY_CAMP_EVERYONE) {
                List<Summoner> enemy_camp_list = m_attacker.battleCharacterInfo.battle_info.is_player ? battleGlobalData.enemyList : battleGlobalData.playerList;

                List<Summoner> alive_enemy_camp_list = new List<Summoner>();
                foreach (Summoner summoner in enemy_camp_list) {
                    if (!summoner.is_die) {
                        alive_enemy_camp_list.Add(summoner);
                    }
                }

                // When no opponent is alive, this loop creates no bullet.
                for (int i = 0; i < alive_enemy_camp_list.Count; ++i) {
                    Summoner target = alive_enemy_camp_list[i];
                    GameObject bullet_effect_go = ResMgr.GetEffect(bullet_effect.fileName, parent: m_attacker.transform);
                    Vector3 bullet_move_destination = Util.GetTrans(target.transform, "stomach_socket").position;

                    BattleSceneUtil.AddChild(m_attacker.gameObject, bullet_effect_go);
                    bullet_effect_go.transform.position = bullet_start_position;

                    Hashtable extra = new Hashtable();
                    if (n == bulletList.Count - 1 && i == alive_enemy_camp_list.Count - 1) {
                        extra.Add("last_bullet", true);
                    }

                    StartCoroutine(bullet_effect_go.transform.Ext_Move(bullet_move_destination, bullet_effect.duration, BulletMoveToEndCallback, extra));
                }

                // Started once per entry, not once per bullet, so each entry plays a single hit
                // display however many bullets it sends.
                StartCoroutine(DelayPlayDamages(bullet_effect.duration, n == bulletList.Count - 1));
            }
            else if (bullet.move_dest == BulletMoveDest.ENEMY_CAMP_CENTER) {
                GameObject bullet_effect_go = ResMgr.GetEffect(bullet_effect.fileName, parent: m_attacker.transform);
                BattleSceneUtil.AddChild(m_attacker.gameObject, bullet_effect_go);
                bullet_effect_go.transform.position = bullet_start_position;

                Vector3 bullet_move_destination = GetCampCenter();

                Hashtable extra = new Hashtable();
                if (n == bulletList.Count - 1) {
                    extra.Add("last_bullet", true);
                }

                StartCoroutine(bullet_effect_go.transform.Ext_Move(bullet_move_destination, bullet_effect.duration, BulletMoveToEndCallback, extra));

                StartCoroutine(DelayPlayDamages(bullet_effect.duration, n == bulletList.Count - 1));
            }
            else if (bullet.move_dest == BulletMoveDest.SkillSegmentTargets) {
                if (attack_segment < m_attack.attack_segment_list.Count) {
                    BDAttackSegment segment = m_attack.attack_segment_list[attack_segment];
                    // One bullet per target of the segment matched to this entry, with the flag on
                    // the last target of the last entry.
                    for (int i = 0, size = segment.one2one_attack_list.Count; i < size; ++i) {
                        BDAttack1v1 one2one_attack = segment.one2one_attack_list[i];
                        Summoner target = battleGlobalData.GetSummonerByBattleCharacter(one2one_attack.target);
                        GameObject bullet_effect_go = ResMgr.GetEffect(bullet_effect.fileName, parent: m_attacker.transform);
                        Vector3 bullet_move_destination = Util.GetTrans(target.transform, "stomach_socket").position;

                        BattleSceneUtil.AddChild(m_attacker.gameObject, bullet_effect_go);
                        bullet_effect_go.transform.position = bullet_start_position;

                        Hashtable extra = new Hashtable();
                        if (n == bulletList.Count - 1 && i == size - 1) {
                            extra.Add("last_bullet", true);
                        }

                        StartCoroutine(bullet_effect_go.transform.Ext_Move(bullet_move_destination, bullet_effect.duration, BulletMoveToEndCallback, extra));
                    }

                    StartCoroutine(DelayPlayDamages(bullet_effect.duration, n == bulletList.Count - 1));
                }
                // A last entry with no segment or no target shoots no bullet to mark last, so the
                // skill end, and the hits left when there is no segment, start here.
                if (n == bulletList.Count - 1 && (attack_segment >= m_attack.attack_segment_list.Count || m_attack.attack_segment_list[attack_segment].one2one_attack_list.Count == 0)) {
                    if (attack_segment >= m_attack.attack_segment_list.Count) {
                        StartCoroutine(DelayPlayDamages(bullet_effect.duration, true));
                    }
                    StartCoroutine(WaitSkillEnd(bullet_effect.duration + skill_duration));
                }
            }

            ++attack_segment;
        }

    }

    /// <summary>
    /// Midpoint between the first and last summoner of a side. An Enemy target camp picks the
    /// attacker's opponents, any other camp picks the attacker's own side. Positions at x = 0 and x
    /// = 4 give x = 2. The list must not be empty.
    /// </summary>
    Vector3 GetCampCenter() {
        List<Summoner> enemy_camp_list;
        if (m_attack.used_skill.target_camp == EnumBSMTargetCamp.Enemy) {
            enemy_camp_list = m_attacker.battleCharacterInfo.battle_info.is_player ? battleGlobalData.enemyList : battleGlobalData.playerList;
        }
        else {
            enemy_camp_list = m_attacker.battleCharacterInfo.battle_info.is_player ? battleGlobalData.playerList : battleGlobalData.enemyList;
        }

        Vector3 bullet_move_destination = (enemy_camp_list[0].transform.position + enemy_camp_list[enemy_camp_list.Count - 1].transform.position) / 2.0f;
        return bullet_move_destination;
    }

    /// <summary>
    /// Runs when a bullet reaches its destination: removes the bullet object and, for the flagged
    /// last bullet, starts the skill end timer, so the skill ends skill_duration after the last
    /// bullet lands.
    /// </summary>
    void BulletMoveToEndCallback(Transform bullet, object extra) {
        if (bullet) {
            GameObject.Destroy(bullet.gameObject);
        }

        Hashtable extra_hash = (Hashtable) extra;
        if (extra_hash.Contains("last_bullet")) {
            StartCoroutine( WaitSkillEnd(skill_duration) );
        }
    }

    /// <summary>
    /// After a bullet's travel time, plays the next hit display. The last entry then keeps playing
    /// displays until none are left. With 2 bullets and 4 displays, the first plays display 0 and
    /// the second plays 1, 2 and 3.
    /// </summary>
    IEnumerator DelayPlayDamages(float delay_time, bool is_last_bullet) {
        
        yield return new WaitForSeconds(delay_time);
        yield return PlayBulletDamages();
        if (is_last_bullet) {
            while (m_skillShow.play_attack_effect_info_list != null && m_skillShow.play_attack_effect_info_list.Count > bullet_hit_display_count) {
                yield return PlayBulletDamages();
            }
        }

        yield break;
    }

    /// <summary>
    /// Claims the next hit display, plays its effect by target code and starts its damage timers.
    /// The counter is advanced before the wait, so bullets landing close together each claim a
    /// different entry.
    /// </summary>
    IEnumerator PlayBulletDamages() {
        if (m_skillShow.play_attack_effect_info_list != null && m_skillShow.play_attack_effect_info_list.Count > bullet_hit_display_count) {
            PlayAttackEffectInfo hit_display = m_skillShow.play_attack_effect_info_list[bullet_hit_display_count];
            bullet_hit_display_count += 1;
            yield return new WaitForSeconds(hit_display.play_time);

            AttackEffectInfo attack_effect_info = hit_display.attack_effect_info;

            // Target codes: 0 is the defender, 1 is every living summoner of a side, 2 is one
            // effect at the side's midpoint, 3 is each target of the current segment. Any other
            // code plays no effect and only starts the damage timers.
            if (attack_effect_info.target == 0) {
                m_defender.PlayEffectAsync(attack_effect_info.effect, false, m_defender.battleCharacterInfo.base_info.scale);
            }
            else if (attack_effect_info.target == 1) {
                List<Summoner> effect_camp;

                List<Summoner> alive_effect_camp_list = new List<Summoner>();
                // With an Oneself target camp the effect plays on the attacker's own side,
                // otherwise on the opposing side.
                if (m_attack.used_skill.target_camp == EnumBSMTargetCamp.Oneself) {
                    effect_camp = m_attacker.battleCharacterInfo.battle_info.is_player ? battleGlobalData.playerList : battleGlobalData.enemyList;
                }
                else {
                    effect_camp = m_attacker.battleCharacterInfo.battle_info.is_player ? battleGlobalData.enemyList : battleGlobalData.playerList;
                }

                foreach (Summoner summoner in effect_camp) {
                    if (!summoner.is_die) {
                        alive_effect_camp_list.Add(summoner);
                    }
                }

                foreach (Summoner summoner in alive_effect_camp_list) {
                    summoner.PlayEffectAsync(attack_effect_info.effect, false, summoner.battleCharacterInfo.base_info.scale);
                }
            }
            else if (attack_effect_info.target == 2) {
                EffectPlayer.Instance.PlayEffect(attack_effect_info.effect, GetCampCenter(), m_attacker.initialRotation);
            }
            else if (attack_effect_info.target == 3) {
                // Reads the shared segment counter, so the targets are those of the next segment
                // still to be applied.
                if (m_attack_segment < m_attack.attack_segment_list.Count) {
                    BDAttackSegment segment = m_attack.attack_segment_list[m_attack_segment];

                    foreach (BDAttack1v1 one2one_attack in segment.one2one_attack_list) {
                        Summoner target = battleGlobalData.GetSummonerByBattleCharacter(one2one_attack.target);
                        target.PlayEffectAsync(attack_effect_info.effect, false, target.battleCharacterInfo.base_info.scale);
                    }
                }
            }

            StartCoroutine(AttackEffectDamage(attack_effect_info.damage_interval_list));
        }

        yield break;
    }

    /// <summary>
    /// Plays every hit display in order, each after its own play_time, with the same target codes
    /// as PlayBulletDamages. The damage timers run as separate coroutines, so their waits do not
    /// delay the next display.
    /// </summary>
    IEnumerator PlayDamages() {
        if (m_skillShow.play_attack_effect_info_list != null) {
            foreach (PlayAttackEffectInfo play_attack_Effect_Info in m_skillShow.play_attack_effect_info_list) {
                yield return new WaitForSeconds(play_attack_Effect_Info.play_time);

                AttackEffectInfo attack_effect_info = play_attack_Effect_Info.attack_effect_info;

                if (attack_effect_info.target == 0) {
                    m_defender.PlayEffectAsync(attack_effect_info.effect, false, m_defender.battleCharacterInfo.base_info.scale);
                }
                else if (attack_effect_info.target == 1) {
                    List<Summoner> effect_camp;

                    List<Summoner> alive_effect_camp_list = new List<Summoner>();
                    if (m_attack.used_skill.target_camp == EnumBSMTargetCamp.Oneself) {
                        effect_camp = m_attacker.battleCharacterInfo.battle_info.is_player ? battleGlobalData.playerList : battleGlobalData.enemyList;
                    }
                    else {
                        effect_camp = m_attacker.battleCharacterInfo.battle_info.is_player ? battleGlobalData.enemyList : battleGlobalData.playerList;
                    }

                    foreach (Summoner summoner in effect_camp) {
                        if (!summoner.is_die) {
                            alive_effect_camp_list.Add(summoner);
                        }
                    }

                    foreach (Summoner summoner in alive_effect_camp_list) {
                        summoner.PlayEffectAsync(attack_effect_info.effect, false, summoner.battleCharacterInfo.base_info.scale);
                    }
                }
                else if (attack_effect_info.target == 2) {
                    EffectPlayer.Instance.PlayEffect(attack_effect_info.effect, GetCampCenter(), m_attacker.initialRotation);
                }
                else if (attack_effect_info.target == 3) {
                    if (m_attack_segment < m_attack.attack_segment_list.Count) {
                        BDAttackSegment segment = m_attack.attack_segment_list[m_attack_segment];

                        foreach (BDAttack1v1 one2one_attack in segment.one2one_attack_list) {
                            Summoner target = battleGlobalData.GetSummonerByBattleCharacter(one2one_attack.target);
                            target.PlayEffectAsync(attack_effect_info.effect, false, target.battleCharacterInfo.base_info.scale);
                        }
                    }
                }

                StartCoroutine(AttackEffectDamage(attack_effect_info.damage_interval_list));
            }
        }

        yield break;
    }

    /// <summary>
    /// Waits each interval in turn, applying one segment after each, so intervals are relative to
    /// the one before: [0.2, 0.3] applies segments 0.2 s and 0.5 s after the start. Since the
    /// segment counter is shared, segments go out in the order the timers fire across all displays.
    /// </summary>
    IEnumerator AttackEffectDamage(List<float> damage_interval_list) {
        if (damage_interval_list != null) {
            for (int i = 0; i < damage_interval_list.Count; ++i) {
                float time = damage_interval_list[i];

                yield return new WaitForSeconds(time);

                OneSegmentAttack();
            }
        }
    }

    /// <summary>
    /// Passes the server-computed damage and hit kind, such as a critical, to the target, together
    /// with the attacker's property id.
    /// </summary>
    void DamageOneCharacter(BDAttack1v1 attackToOneCharacter) {
        Summoner target = battleGlobalData.GetSummonerByBattleCharacter(attackToOneCharacter.target);

        HittedInfo hit_info = new HittedInfo();
        hit_info.damageType = EnumBSMDamageType.Attack;
        hit_info.attackType = attackToOneCharacter.attack_effect;
        hit_info.hurt = attackToOneCharacter.damage;
        hit_info.attacker_property = m_attacker.battleCharacterInfo.base_info.property_id;
        target.Hitted(hit_info);
    }

    /// <summary>
    /// Same packing as DamageOneCharacter; the healed amount travels in the hurt field and the
    /// target's Cured handles it.
    /// </summary>
    void CureOneCharacter(BDAttack1v1 attackToOneCharacter) {
        Summoner target = battleGlobalData.GetSummonerByBattleCharacter(attackToOneCharacter.target);

        HittedInfo hit_info = new HittedInfo();
        hit_info.damageType = EnumBSMDamageType.Cure;
        hit_info.attackType = attackToOneCharacter.attack_effect;
        hit_info.hurt = attackToOneCharacter.damage;
        hit_info.attacker_property = m_attacker.battleCharacterInfo.base_info.property_id;
        target.Cured(hit_info);
    }

    /// <summary>
    /// Revives the summoner before the cure is applied, drops it from the player dead list if
    /// present, and shows the revive label.
    /// </summary>
    void ResurgenceOneCharacter(BDAttack1v1 attackToOneCharacter) {
        Summoner summoner = battleGlobalData.GetSummonerByBattleCharacter(attackToOneCharacter.target);
        summoner.Resurgence();
        CureOneCharacter(attackToOneCharacter);
        if (battleGlobalData.playerDeadList.Contains(summoner)) {
            battleGlobalData.playerDeadList.Remove(summoner);
        }

        summoner.ShowBuffName(BattleSceneUtil.GetLabelById(EnumLabelId.Revive));
    }

    /// <summary>
    /// Decides whether this attack gets a feature camera and keeps the counters behind it. Disabled
    /// settings and joint attacks return false and leave the counters alone. Enemy attacks and
    /// skills with no supported camera count as misses. continuous_no_trigger counts misses since
    /// the last trigger, and attack_count_after_trigger counts attacks since a trigger, once one
    /// has happened.
    /// </summary>
    bool IsTriggerFeatureCamera(bool is_attack_together) {
        if (battleGlobalData.static_info.no_feature_camera) {
            return false;
        }

        if (is_attack_together) {
            return false;
        }

        if (!m_attacker.battleCharacterInfo.battle_info.is_player) {
            if (battleGlobalData.have_triggered_feature_camera) {
                ++battleGlobalData.attack_count_after_trigger_feature_camera;
            }

            ++battleGlobalData.continuous_no_trigger_feature_camera_count;

            return false;
        }

        if (m_skillShow.feature_camera == null || !battleGlobalData.current_level_config.support_feature_cameras.Contains(m_skillShow.feature_camera)) {
            if (battleGlobalData.have_triggered_feature_camera) {
                ++battleGlobalData.attack_count_after_trigger_feature_camera;
            }

            ++battleGlobalData.continuous_no_trigger_feature_camera_count;

            return false;
        }

        // must_close_up returns true without touching the counters.
        if (battleGlobalData.static_info.must_close_up) {
            return true;
        }

        // Damaging active skills trigger only on a critical hit, then pass through the always
        // flag, the silence window after the last trigger, the drought rule and finally a random
        // draw. Non-critical hits fall through to a miss.
        if (m_attack.used_skill.skill_type == EnumBSMSkillType.Active && !IsSkillOnlyAddBuff(m_attack.used_skill)) {
            float attack_count = 0.0f;
            bool is_critical = false;
            foreach (BDAttackSegment segment in m_attack.attack_segment_list) {
                foreach (BDAttack1v1 attack in segment.one2one_attack_list) {
                    if (attack.attack_effect == EnumBSMAttackEffect.Critical) {
                        is_critical = true;
                        // The break leaves only the inner loop; is_critical and attack_count stay
                        // set either way.
                        attack_count = 1;
                        break;
                    }
                }
            }

            if (is_critical) {

                if (battleGlobalData.static_info.critical_strike_always_trigger_feature_camera) {
                    return true;
                }

                // Within the silence window (attack_count_after_trigger at most
                // silence_time_after_feature_camera) a critical is turned down and counted as a
                // miss.
                if (battleGlobalData.have_triggered_feature_camera && battleGlobalData.attack_count_after_trigger_feature_camera <= battleGlobalData.static_info.silence_time_after_feature_camera) {
                    ++battleGlobalData.attack_count_after_trigger_feature_camera;
                    ++battleGlobalData.continuous_no_trigger_feature_camera_count;
                    return false;
                }

                // After more than max_silence_time_before_feature_camera misses in a row, the
                // camera is forced on and both counters are reset.
                if (battleGlobalData.continuous_no_trigger_feature_camera_count > battleGlobalData.static_info.max_silence_time_before_feature_camera) {
                    battleGlobalData.have_triggered_feature_camera = true;
                    battleGlobalData.attack_count_after_trigger_feature_camera = 0;
                    battleGlobalData.continuous_no_trigger_feature_camera_count = 0;
                    return true;
                }

                int skill_index = m_attack.used_skill.skill_index;

                float feature_rate = 0;
                if (skill_index >= 3) {
                    feature_rate = 0.7f;
                }
                else if (skill_index == 2) {
                    feature_rate = 0.5f;
                }
                else if (skill_index == 1) {
                    feature_rate = 0.3f;
                }
                // Chance = level rate × index rate × 1. A level rate of 0.5 with skill_index 2
                // gives 0.25, so 2500 out of 10000, and draws up to 2500 trigger. Index 0 keeps a
                // rate of 0, which passes only on a draw of 0.
                feature_rate = battleGlobalData.current_level_config.feature_camera_rate * feature_rate * attack_count;

                int feature_rate_result = Mathf.FloorToInt(feature_rate * 10000);

                int random_result = BattleDisplayManager.instance.Random.RandRangeInt(0, 10000);
                if (random_result <= feature_rate_result) {
                    battleGlobalData.have_triggered_feature_camera = true;
                    battleGlobalData.attack_count_after_trigger_feature_camera = 0;
                    battleGlobalData.continuous_no_trigger_feature_camera_count = 0;
                    return true;
                }
            }
        }
        else {
            // Non-active or buff-only skills trigger on any draw up to 6666. On this path the
            // counters still grow instead of being reset.
            int feature_rate_result = 6666;

            int random_result = BattleDisplayManager.instance.Random.RandRangeInt(0, 10000);
            if (random_result <= feature_rate_result) {
                if (battleGlobalData.have_triggered_feature_camera) {
                    ++battleGlobalData.attack_count_after_trigger_feature_camera;
                }

                ++battleGlobalData.continuous_no_trigger_feature_camera_count;
                return true;
            }
        }

        if (battleGlobalData.have_triggered_feature_camera) {
            ++battleGlobalData.attack_count_after_trigger_feature_camera;
        }

        ++battleGlobalData.continuous_no_trigger_feature_camera_count;
        return false;
    }

    /// <summary>
    /// True when no normal skill segment deals damage or cures; an empty segment list also gives
    /// true.
    /// </summary>
    bool IsSkillOnlyAddBuff(BSMSkill skill) {
        bool result = true;
        for (int i = 0, size = skill.normal_skill.Count; i < size; ++i) {
            BSMSkillSegment skill_segment = skill.normal_skill[i];
            if (skill_segment.skill_damage.damage_type != EnumBSMDamageType.NoDamage) {
                result = false;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Hides bystanders and lines up the summoners taking part, switches to the feature camera time
    /// scale and plays the side-specific camera clip. feature_camera_time must hold at least three
    /// speeds: focus, move and stay.
    /// </summary>
    void PlayFeatureCamera() {
        HideNeedlessSummonerAndCenterAttackedSummoner();

        BattleDisplayManager.instance.SetTimeScale(battleGlobalData.static_info.feature_camera_time_scale);

        BattleCamAnimatorCtl battle_cam_ani = BattleSceneUtil.GetBattleCamAnimatorCtl();
        battle_cam_ani.feature_camera_focus_speed = m_skillShow.feature_camera_time[0];
        battle_cam_ani.feature_camera_move_speed = m_skillShow.feature_camera_time[1];
        battle_cam_ani.feature_camera_stay_speed = m_skillShow.feature_camera_time[2];
        battle_cam_ani.Play(BattleSceneUtil.GetFeatureCameraFullName(m_skillShow.feature_camera, m_attacker.battleCharacterInfo.battle_info.is_player));

        // CalculateHitTime reads this flag to pick the feature camera end points.
        battleGlobalData.is_in_feature_camera = true;
    }

    /// <summary>
    /// Undoes PlayFeatureCamera: stops the shake, restores the normal camera clip, time scale and
    /// flag, then returns every summoner to its normal position and shows it.
    /// </summary>
    void StopFeatureCamera() {
        CameraShake camera_shake = BattleSceneUtil.sceneCamera.GetComponent<CameraShake>();
        camera_shake.StopShake();

        BattleCamAnimatorCtl battle_cam_ani = BattleSceneUtil.GetBattleCamAnimatorCtl();
        battle_cam_ani.ResetAnimatorSpeed();
        battle_cam_ani.Play(battleGlobalData.current_level_config.normal_camera);
        BattleDisplayManager.instance.SetTimeScale(battleGlobalData.static_info.battle_time_scale);
        battleGlobalData.is_in_feature_camera = false;
        ShowNeedlessSummonerAndResetAttackedSummonerPosition();
    }

    /// <summary>
    /// Collects each distinct target across all segments and then the attacker, so the attacker is
    /// included even when it has no segment of its own.
    /// </summary>
    List<Summoner> GetInBattleSummonerList() {
        List<Summoner> list = new List<Summoner>();
        foreach (BDAttackSegment segment in m_attack.attack_segment_list) {
            if (segment.one2one_attack_list.Count > 0) {
                foreach (BDAttack1v1 one2one in segment.one2one_attack_list) {
                    BSMCard target = one2one.target;
                    Summoner target_summoner = battleGlobalData.GetSummonerByBattleCharacter(target);
                    if (!list.Contains(target_summoner)) {
                        list.Add(target_summoner);
                    }
                }
            }
        }

        if (!list.Contains(m_attacker)) {
            list.Add(m_attacker);
        }

        return list;
    }

    /// <summary>
    /// Hides every summoner outside the attack. The rest, in their side list order, are placed at
    /// feature camera slots chosen by count per side.
    /// </summary>
    void HideNeedlessSummonerAndCenterAttackedSummoner() {
        List<Summoner> visible_player_list = new List<Summoner>();
        List<Summoner> visible_enemy_list = new List<Summoner>();
        foreach (Summoner player in battleGlobalData.playerList) {
            if (in_battle_summoner_list.Contains(player)) {
                visible_player_list.Add(player);
            }
        }

        foreach (Summoner enemy in battleGlobalData.enemyList) {
            if (in_battle_summoner_list.Contains(enemy)) {
                visible_enemy_list.Add(enemy);
            }
        }

        foreach (Summoner player in battleGlobalData.playerList) {
            if (!visible_player_list.Contains(player)) {
                player.Hide();
            }
        }

        foreach (Summoner enemy in battleGlobalData.enemyList) {
            if (!visible_enemy_list.Contains(enemy)) {
                enemy.Hide();
            }
        }

        List<Vector3> position_list = BattleSceneUtil.GetFeatureCameraPositionList(visible_player_list.Count, true);
        for (int i = 0; i < visible_player_list.Count; ++i) {
            Summoner player = visible_player_list[i];
            player.transform.localPosition = position_list[i];
            // initialPosition takes the new world position so later moves of the summoner return
            // to the feature camera slot, not to its normal spot.
            player.initialPosition = player.transform.position;
            player.PositionMoved();
        }

        position_list = BattleSceneUtil.GetFeatureCameraPositionList(visible_enemy_list.Count, false);
        for (int i = 0; i < visible_enemy_list.Count; ++i) {
            Summoner enemy = visible_enemy_list[i];
            enemy.transform.localPosition = position_list[i];
            enemy.initialPosition = enemy.transform.position;
            enemy.PositionMoved();
        }
    }

    /// <summary>
    /// Resets every summoner, hidden or moved, to normal_position and shows it again.
    /// </summary>
    void ShowNeedlessSummonerAndResetAttackedSummonerPosition() {
        foreach (Summoner player in battleGlobalData.playerList) {
            player.initialPosition = player.normal_position;
            player.transform.position = player.normal_position;
            player.PositionMoved();
            player.Show();
        }

        foreach (Summoner enemy in battleGlobalData.enemyList) {
            enemy.initialPosition = enemy.normal_position;
            enemy.transform.position = enemy.normal_position;
            enemy.PositionMoved();
            enemy.Show();
        }
    }

    /// <summary>
    /// Rebuilds the bystander list and starts darkening without waiting, so PlaySkill moves on to
    /// the focus while the fade runs.
    /// </summary>
    public void GetDark() {
        dark_summoner_list.Clear();
        foreach (Summoner summoner in battleGlobalData.playerList) {
            if (!in_battle_summoner_list.Contains(summoner)) {
                dark_summoner_list.Add(summoner);
            }
        }

        foreach (Summoner summoner in battleGlobalData.enemyList) {
            if (!in_battle_summoner_list.Contains(summoner)) {
                dark_summoner_list.Add(summoner);
            }
        }

        StartCoroutine(GetDarkCoroutine(dark_summoner_list, BattleSceneUtil.GetBattleSceneConfig().dark_curve, true));
    }

    /// <summary>
    /// Runs the curve for its length (the last key's time, so it needs at least one key), setting
    /// each frame scene brightness to 1 − v, summoner brightness to 1 − 1.2v and status UI grey to
    /// 1 − 0.6v. At v = 0.5 that is 0.5, 0.4 and 0.7.
    /// </summary>
    IEnumerator GetDarkCoroutine(List<Summoner> dark_summoner_list, AnimationCurve curve, bool be_dark) {
        float start_time = Time.time;
        Keyframe[] keyframes = curve.keys;
        float duration = keyframes[keyframes.Length - 1].time;

        Color summoner_ui_color = Color.white;
        while (true) {
            float now_time = Time.time;
            float elapse = now_time - start_time;
            if (elapse <= duration) {
                float value = curve.Evaluate(elapse);
                float scene_darkness = 1f - value * 1f;
                float summoner_darkness = 1f - value * 6.0f / 5;
                float summoner_ui_darkness = 1f - value * 3.0f / 5;

                summoner_ui_color.r = summoner_ui_darkness;
                summoner_ui_color.g = summoner_ui_darkness;
                summoner_ui_color.b = summoner_ui_darkness;

                BattleSceneUtil.SetSceneDark(scene_darkness);
                foreach (Summoner summoner in dark_summoner_list) {
                    
                    summoner.SetBrightness(summoner_darkness);

                    if (summoner.statusView) {
                        summoner.statusView.SetColor(summoner_ui_color);
                    }
                }
            }
            else {
                break;
            }


            yield return null;
        }

        // After the fade back, bystanders are set to the level's card_brightness rather than to
        // the curve's last value.
        if (!be_dark) {
            float card_brightness = battleGlobalData.current_level_config.card_brightness;
            foreach (Summoner summoner in dark_summoner_list) {
                summoner.SetBrightness(card_brightness);
            }
        }
    }

    /// <summary>
    /// Fades the same bystanders back with the white curve; PlaySkill waits for it to finish.
    /// </summary>
    public IEnumerator GetWhite() {
        yield return GetDarkCoroutine(dark_summoner_list, BattleSceneUtil.GetBattleSceneConfig().white_curve, false);
    }

    void FocusStayOverCallback() {
        
    }

    /// <summary>
    /// Outside the simulator, swaps every effect whose asset is not downloaded for a default of
    /// matching role. The display is cloned once, on the first swap, and the ref parameter then
    /// points at the copy, so all swaps land on that copy.
    /// </summary>
    void CheckSkillEffectDownloaded(ref SkillShow skill_show) {
        bool is_clone = false;
        if (skill_show.cast_effect != null && !BattleDisplayManager.IS_SIMULATOR && !BattleSceneUtil.IsEffectAssetDownloaded(skill_show.cast_effect.fileName)) {
            if (!is_clone) {
                is_clone = true;
                skill_show = skill_show.Clone();
            }

            skill_show.cast_effect = SkillShowModel.GetDefaultEffectInfoById(EnumDefaultSkillEffectId.Start);
        }

        if (skill_show.move_effect != null && !BattleDisplayManager.IS_SIMULATOR && !BattleSceneUtil.IsEffectAssetDownloaded(skill_show.move_effect.fileName)) {
            if (!is_clone) {
                is_clone = true;
                skill_show = skill_show.Clone();
            }

            skill_show.move_effect = SkillShowModel.GetDefaultEffectInfoById(EnumDefaultSkillEffectId.Move);
        }

        if (skill_show.attack_effect != null && !BattleDisplayManager.IS_SIMULATOR && !BattleSceneUtil.IsEffectAssetDownloaded(skill_show.attack_effect.fileName)) {
            if (!is_clone) {
                is_clone = true;
                skill_show = skill_show.Clone();
            }

            skill_show.attack_effect = SkillShowModel.GetDefaultEffectInfoById(EnumDefaultSkillEffectId.Attack);
        }

        if (skill_show.bulletList != null) {
            for (int i = 0, size1 = skill_show.bulletList.Count; i < size1; ++i) {
                List<ShootBulletInfo> bullet_list = skill_show.bulletList[i];
                if (bullet_list != null) {
                    for (int j = 0, size2 = bullet_list.Count; j < size2; ++j) {
                        ShootBulletInfo shoot_bullet_info = bullet_list[j];
                        Bullet bullet = shoot_bullet_info.bullet;
                        if (bullet.effect != null && !BattleDisplayManager.IS_SIMULATOR && !BattleSceneUtil.IsEffectAssetDownloaded(bullet.effect.fileName)) {
                            if (!is_clone) {
                                is_clone = true;
                                skill_show = skill_show.Clone();
                            }

                            // Bullets aimed at the side's midpoint get the range default, all
                            // other bullets the single-target default.
                            skill_show.bulletList[i][j].bullet.effect = bullet.move_dest == BulletMoveDest.ENEMY_CAMP_CENTER ? SkillShowModel.GetDefaultEffectInfoById(EnumDefaultSkillEffectId.BulletRange) : SkillShowModel.GetDefaultEffectInfoById(EnumDefaultSkillEffectId.BulletSingle);
                        }
                    }
                }
            }
        }

        if (skill_show.play_attack_effect_info_list != null) {
            for (int i = 0, size1 = skill_show.play_attack_effect_info_list.Count; i < size1; ++i) {
                PlayAttackEffectInfo play_attack_effect_info = skill_show.play_attack_effect_info_list[i];
                if (play_attack_effect_info.attack_effect_info != null && play_attack_effect_info.attack_effect_info.effect != null && !BattleDisplayManager.IS_SIMULATOR && !BattleSceneUtil.IsEffectAssetDownloaded(play_attack_effect_info.attack_effect_info.effect.fileName) && !BattleDisplayManager.IS_SIMULATOR) {
                    if (!is_clone) {
                        is_clone = true;
                        skill_show = skill_show.Clone();
                    }

                    // Hit effects with target code 2 (side midpoint) get the range default, all
                    // other codes the single-target default.
                    skill_show.play_attack_effect_info_list[i].attack_effect_info.effect = play_attack_effect_info.attack_effect_info.target == 2 ? SkillShowModel.GetDefaultEffectInfoById(EnumDefaultSkillEffectId.HitRange) : SkillShowModel.GetDefaultEffectInfoById(EnumDefaultSkillEffectId.HitSingle);
                }
            }
        }
    }
}
