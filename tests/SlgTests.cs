/*
 * Tests the SLG battle: parsing battle input JSON, reading the battle config, and running battles
 * frame by frame with EngineLoop. Most tests call TestEnv.Setup first, because the sample file and
 * the config are read through Application paths. Battle tests inspect groups, their AI state and
 * their animators, and sometimes move or kill enemy models by hand to force a situation. The last
 * test checks the projectile curve and the resource pool on their own.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SlgTests
{
    /// <summary>
    /// The file is read again on each access, from the data path that Setup has set.
    /// </summary>
    static string Sample { get { return File.ReadAllText(Path.Combine(Application.dataPath, "SLGBattle/sample_battle.json")); } }

    static float AliveShare(SLGBattleRegiment regiment)
    {
        // Alive models divided by all models across the groups; the float cast avoids integer
        // division, so 5 of 9 gives about 0.56 instead of 0.
        return regiment.m_group_list.Sum(g => g.m_alive_model_num) / (float)regiment.m_group_list.Sum(g => g.m_trans_list.Count);
    }

    [Fact]
    public void SampleInputParsesTroopsAndTotals()
    {
        TestEnv.Setup();
        SLGBattleInput input = SLGBattleUtil.ParseSLGBattleInput(Sample);
        // The troop categories in the sample map, in order, to infantry, archer, cavalry and
        // siege.
        Assert.Equal(new[] { TroopType.Infantry, TroopType.Archer, TroopType.Calvary, TroopType.Siege }, input.attacker_begin.Select(t => t.m_type));
        Assert.Equal(new[] { 7300, 5000, 6000, 600 }, new[] { input.attacker_begin_total_num, input.attacker_end_total_num, input.defender_begin_total_num, input.defender_end_total_num });
        Assert.True(input.has_wall && input.is_attacker_win);
        Assert.Equal(3, input.wait_show_battle_result);
        Assert.Equal(new[] { 102 }, input.defender_card_list);
    }

    [Fact]
    public void UnknownTroopCategoryIsInfantryAndWaitsDefault()
    {
        // Category 9 has no troop type and comes out as infantry, category 2 is cavalry, and the
        // missing wait field becomes 2.
        SLGBattleInput input = SLGBattleUtil.ParseSLGBattleInput("{\"attacker_troop_begin\":[{\"m_id\":1,\"m_num\":5,\"m_category\":9},{\"m_id\":2,\"m_num\":5,\"m_category\":2}]}");
        Assert.Equal(new[] { TroopType.Infantry, TroopType.Calvary }, input.attacker_begin.Select(t => t.m_type));
        Assert.Equal(2, input.wait_show_battle_result);
    }

    [Fact]
    public void ConfigParsesTemplatesFormationsResourcesAndCardEffects()
    {
        TestEnv.Setup();
        SLGBattleConst config = SLGBattleUtil.ReadConfig();
        Assert.Equal(9, config.template_list[0][1].m_model_num_dict[TroopType.Archer]);
        Assert.Equal(2, config.formation_config_dict[TroopType.Calvary].m_center_list.Count);
        Assert.Equal(new Vector3(3, 0, -6), config.formation_config_dict[TroopType.Siege].m_relative_pos_list[8]);
        Assert.Equal(SLGBattleResourceClass.Prefab, config.resource_config[(int)SLGBattleResourceType.Arrow].m_class);
        // Cards 101 and 102 together need four effect assets, checked in this exact order.
        Assert.Equal(new[] { "Effect/SLG/skill_fire", "Effect/SLG/skill_release", "Effect/SLG/skill_trail", "SLGBattle/RockExplosion" },
            SLGBattleUtil.GetSLGCardSkillEffectAssetList(new[] { 101, 102 }));
    }

    [Fact]
    public void SampleBattleEndsNearEndSharesWithWinnerCapturing()
    {
        TestEnv.Setup();
        SLGBattleInput input = SLGBattleUtil.ParseSLGBattleInput(Sample);
        SLGBattle battle = SLGBattle.Create(input);
        // The battle must reach its end within the limit of 60.
        Assert.True(EngineLoop.RunUntil(() => battle.m_is_end, 60));
        Assert.InRange(battle.m_time, 30, 37);
        // 5000 / 7300 is about 0.685, so the alive share must lie between about 0.585 and 0.785.
        Assert.InRange(AliveShare(battle.m_attacker), 5000 / 7300f - 0.1f, 5000 / 7300f + 0.1f);
        // 600 / 6000 is 0.1, so the defender's alive share must lie between 0 and 0.2.
        Assert.InRange(AliveShare(battle.m_defender), 600 / 6000f - 0.1f, 600 / 6000f + 0.1f);
        // The siege troop loses less than a model's worth (800 to 700 with 2 models).
        Assert.Equal(input.attacker_end.Select(t => t.m_num), battle.m_attacker.m_group_list.Select(g => g.m_current_num));
        Assert.Equal(input.defender_end.Select(t => t.m_num), battle.m_defender.m_group_list.Select(g => g.m_current_num));
        // The sample has the attacker winning, so every attacker group ends capturing the general
        // and every defender group retreats.
        Assert.All(battle.m_attacker.m_group_list, g => Assert.Equal(SLGBattleSceneState.CaptureGeneral, g.m_ai.State));
        Assert.All(battle.m_defender.m_group_list, g => Assert.Equal(SLGBattleSceneState.Retreat, g.m_ai.State));
    }

    [Fact]
    public void RangedGroupAimsAtNearestLivingEnemyGroup()
    {
        TestEnv.Setup();
        SLGBattle battle = SLGBattle.Create(SLGBattleUtil.ParseSLGBattleInput(Sample));
        SLGBattleGroup archer = battle.m_attacker.m_group_list[1];
        // After the nearest group is wiped out, the next step must turn the archers to the next
        // nearest living group.
        for (int round = 0; round < 2; round++)
        {
            EngineLoop.Step();
            SLGBattleGroup nearest = battle.m_defender.m_group_list.Where(g => g.m_alive_model_num > 0)
                .OrderBy(g => SLGBattleUtil.SqrDistance(g.Center, archer.Center)).First();
            Vector3 expected = nearest.Center - archer.Center;
            // Height is zeroed, since the face vector the AI produces is flat.
            expected.y = 0;
            Assert.Equal(expected, archer.m_ai.FaceVector);
            while (nearest.m_alive_model_num > 0) nearest.KillModel();
        }
    }

    // Infantry that keeps its troops, against archers, with no wall.
    static SLGBattle InfantryAgainstArchers()
    {
        TestEnv.Setup();
        // The attacker ends with as many troops as it began with and wins, and there is no wall.
        return SLGBattle.Create(SLGBattleUtil.ParseSLGBattleInput("{\"attacker_troop_begin\":[{\"m_id\":1,\"m_num\":3000,\"m_category\":0}],"
            + "\"attacker_troop_end\":[{\"m_id\":1,\"m_num\":3000,\"m_category\":0}],\"defender_troop_begin\":[{\"m_id\":2,\"m_num\":3000,\"m_category\":1}],\"is_attacker_win\":true}"));
    }

    [Fact]
    public void MeleeGroupReachesItsMovedTargetAndIdlesWithoutLivingTarget()
    {
        SLGBattle battle = InfantryAgainstArchers();
        SLGBattleGroup infantry = battle.m_attacker.m_group_list[0], enemy = battle.m_defender.m_group_list[0];
        // After the groups have advanced for 2, every infantry animator is walking.
        EngineLoop.Run(2);
        Assert.All(infantry.m_animator_list, a => Assert.Equal("Walk", a.CurrentStateName));
        // Adding shift puts the enemy's centre 20 units along x from the infantry's centre:
        // enemy.Center + shift = infantry.Center + (20, 0, 0).
        Vector3 shift = infantry.Center + new Vector3(20, 0, 0) - enemy.Center;
        enemy.m_trans_list.ForEach(t => t.position += shift);
        Assert.True(EngineLoop.RunUntil(() => infantry.m_animator_list.Any(a => a.CurrentStateName == "Attack"), 10));
        while (enemy.m_alive_model_num > 0) enemy.KillModel();
        // One step after the last enemy model dies, with no living target left, every soldier is
        // idle.
        EngineLoop.Step();
        Assert.All(infantry.m_animator_list, a => Assert.Equal("Idle", a.CurrentStateName));
    }

    [Fact]
    public void MeleeSoldierAttackingBeforeItsStaggeredStartIsNotStartedLater()
    {
        SLGBattle battle = InfantryAgainstArchers();
        SLGBattleGroup infantry = battle.m_attacker.m_group_list[0], enemy = battle.m_defender.m_group_list[0];
        // An enemy model on each of the first soldiers: they attack at once, before their start runs.
        int count = System.Math.Min(infantry.m_trans_list.Count, enemy.m_trans_list.Count);
        // Each of these soldiers has an enemy model on its own position, so it is in reach from
        // the first frame.
        for (int i = 0; i < count; i++) enemy.m_trans_list[i].position = infantry.m_trans_list[i].position;
        EngineLoop.Run(1.5f);
        for (int i = 0; i < count; i++)
        {
            // The component is found by type name, and MoveStarted is read by reflection.
            MonoBehaviour single = infantry.m_trans_list[i].GetComponents<MonoBehaviour>().First(c => c.GetType().Name == "SLGBattleMeleeSingle");
            // False means the staggered start never began moving a soldier that was already
            // attacking.
            Assert.False((bool)single.GetType().GetProperty("MoveStarted").GetValue(single));
        }
    }

    [Fact]
    public void SeveralTroopsOfOneKindStandAtTheirOwnPlaces()
    {
        TestEnv.Setup();
        string siege = "{\"m_id\":1,\"m_num\":800,\"m_category\":3}", infantry = "{\"m_id\":2,\"m_num\":3000,\"m_category\":0}";
        // Two siege troops and three infantry troops on one side.
        SLGBattle battle = SLGBattle.Create(SLGBattleUtil.ParseSLGBattleInput("{\"attacker_troop_begin\":[" + string.Join(",", siege, siege, infantry, infantry, infantry) + "]}"));
        // Five distinct centres mean no two troops of one kind share a place.
        Assert.Equal(5, battle.m_attacker.m_group_list.Select(g => g.Center).Distinct().Count());
    }

    [Fact]
    public void HitKillsModelsInTheStruckGroupOnly()
    {
        TestEnv.Setup();
        SLGBattle battle = SLGBattle.Create(SLGBattleUtil.ParseSLGBattleInput("{\"attacker_troop_begin\":[{\"m_id\":1,\"m_num\":3000,\"m_category\":1}],"
            + "\"defender_troop_begin\":[{\"m_id\":2,\"m_num\":3000,\"m_category\":0},{\"m_id\":3,\"m_num\":3000,\"m_category\":1}],\"is_attacker_win\":true}"));
        SLGBattleGroup struck = battle.m_defender.m_group_list[0], other = battle.m_defender.m_group_list[1];
        // A 3000-troop group shows 9 models here; the untouched group must keep all 9 while the
        // struck one loses models.
        Assert.True(EngineLoop.RunUntil(() => struck.m_alive_model_num < 9, 20));
        Assert.Equal(9, other.m_alive_model_num);
    }

    [Fact]
    public void ProjectileFliesItsCurveFromStartToEndAndReturnsToPool()
    {
        TestEnv.Setup();
        // The pool is emptied, so the arrow taken next is new and can be checked when it comes
        // back.
        SLGBattleResourceManager.Clear();
        Vector3 from = new Vector3(0, 2, 0), to = new Vector3(10, 0, 20), mid = new Vector3(5, 30, 10);
        Curve curve = new Curve(from, to, mid, 2);
        Assert.Equal(from, curve.GetPosition(0));
        // Halfway through the flight of 2 the point is 0.25 from + 0.5 mid + 0.25 to, a quadratic
        // Bézier with mid as control point: y = 0.5 + 15 + 0 = 15.5.
        Assert.Equal(new Vector3(5, 15.5f, 10), curve.GetPosition(1));
        GameObject arrow = SLGBattleResourceManager.GetObject(SLGBattleResourceType.Arrow);
        SLGBattleProjectile projectile = arrow.AddComponent<SLGBattleProjectile>();
        projectile.Curve = curve;
        projectile.Type = SLGBattleResourceType.Arrow;
        // Running past the flight time of 2 lets the projectile land, deactivate, and return the
        // arrow to the pool, so the next GetObject hands back the same object.
        EngineLoop.Run(2.1f);
        Assert.Equal(to, arrow.transform.position);
        Assert.False(arrow.activeSelf);
        Assert.Same(arrow, SLGBattleResourceManager.GetObject(SLGBattleResourceType.Arrow));
    }
}
