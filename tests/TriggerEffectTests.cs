/*
 * Calls trigger effect helpers on a fresh script through ScriptOutput.Effects, without Main, so
 * the output holds only the lines these calls wrote. Each effect writes an AddTriggerEffect line
 * with its name and then one line per parameter. Each test compares the whole sequence, so a
 * parameter's name, kind (plain, Int, Float, Army, Unit), value and position are all fixed.
 * Numbers are formatted with the invariant culture, so 0.5 prints as 0.5 and 4f as 4 on any
 * machine.
 */
using Xunit;

public class TriggerEffectTests
{
    [Fact]
    public void QuestVariablesAndObjectives()
    {
        string[] lines = ScriptOutput.Effects(script =>
        {
            // The operator goes out as the plain string it was given, between the name and the Int
            // value.
            script.TriggerEffect_QuestVarModify("Kills", "+", 2);
            // Complete and Fail write the same two parameters, QuestID then ObjectiveName; only
            // the effect name differs.
            script.TriggerEffect_QuestObjectiveComplete(1, "Hold");
            script.TriggerEffect_QuestObjectiveFail(1, "Escort");
        });

        Assert.Equal(new[]
        {
            "AddTriggerEffect(Quest Var Modify)", "SetTriggerEffectParam(QVName, Kills)", "SetTriggerEffectParam(Oper, +)", "SetTriggerEffectParamInt(Value, 2)",
            "AddTriggerEffect(Quest Objective : Complete)", "SetTriggerEffectParamInt(QuestID, 1)", "SetTriggerEffectParam(ObjectiveName, Hold)",
            "AddTriggerEffect(Quest Objective : Fail)", "SetTriggerEffectParamInt(QuestID, 1)", "SetTriggerEffectParam(ObjectiveName, Escort)",
        }, lines);
    }

    [Fact]
    public void UnitsAndTechs()
    {
        string[] lines = ScriptOutput.Effects(script =>
        {
            // Forbid and unforbid share the PlayerID and ProtoUnit layout.
            script.TriggerEffect_ForbidAndDisableUnit(1, "Cavalry");
            script.TriggerEffect_UnforbidAndEnableUnit(1, "Archer");
            // The field goes out as the enum's integer: LineOfSight is the second member, so 1,
            // and Hitpoints is 0. Leaving out the relativity writes Absolute, while the next call
            // passes Percent.
            script.TriggerEffect_ModifyProtounit(1, "Archer", ModifyProtoUnitFields.LineOfSight, 4f);
            script.TriggerEffect_ModifyProtounit(1, "Archer", ModifyProtoUnitFields.Hitpoints, 0.5f, "Percent");
            // Takes no arguments and writes only its AddTriggerEffect line.
            script.TriggerEffect_ModifyUnit();
            // The location is a string written as given, here 10,20, not two numbers.
            script.TriggerEffect_UnitCreateMulti(2, "Archer", "10,20", 3, 90);
            // The source object goes out through the Unit kind of parameter.
            script.TriggerEffect_AttachEffect(7, "glow");
            // Writes the same PlayerID, TechID, Status triple that MapTests.TechStatuses reads
            // after each Set Tech Status line.
            script.TriggerEffect_SetTechStatus(2, 110, 1);
        });

        Assert.Equal(new[]
        {
            "AddTriggerEffect(Forbid and Disable Unit)", "SetTriggerEffectParamInt(PlayerID, 1)", "SetTriggerEffectParam(ProtoUnit, Cavalry)",
            "AddTriggerEffect(Unforbid and Enable Unit)", "SetTriggerEffectParamInt(PlayerID, 1)", "SetTriggerEffectParam(ProtoUnit, Archer)",
            "AddTriggerEffect(Modify ProtoUnit)", "SetTriggerEffectParamInt(PlayerID, 1)", "SetTriggerEffectParam(ProtoUnit, Archer)",
            "SetTriggerEffectParamInt(Field, 1)", "SetTriggerEffectParamFloat(Delta, 4)", "SetTriggerEffectParam(Relativity, Absolute)",
            "AddTriggerEffect(Modify ProtoUnit)", "SetTriggerEffectParamInt(PlayerID, 1)", "SetTriggerEffectParam(ProtoUnit, Archer)",
            "SetTriggerEffectParamInt(Field, 0)", "SetTriggerEffectParamFloat(Delta, 0.5)", "SetTriggerEffectParam(Relativity, Percent)",
            "AddTriggerEffect(Modify Unit)",
            "AddTriggerEffect(Unit Create Multi)", "SetTriggerEffectParamInt(PlayerID, 2)", "SetTriggerEffectParam(ProtoName, Archer)",
            "SetTriggerEffectParam(Location, 10,20)", "SetTriggerEffectParamInt(Count, 3)", "SetTriggerEffectParamInt(Heading, 90)",
            "AddTriggerEffect(Attach Effect)", "SetTriggerEffectParamUnit(SrcObject, 7)", "SetTriggerEffectParam(Filename, glow)",
            "AddTriggerEffect(Set Tech Status)", "SetTriggerEffectParamInt(PlayerID, 2)", "SetTriggerEffectParamInt(TechID, 110)", "SetTriggerEffectParamInt(Status, 1)",
        }, lines);
    }

    [Fact]
    public void Players()
    {
        string[] lines = ScriptOutput.Effects(script =>
        {
            // These three effects name the player parameter Player, not PlayerID as the Grant
            // Resources call below does.
            script.TriggerEffect_SetPlayerDefeated(3);
            script.TriggerEffect_PlayerDestroyAllUnits(3);
            script.TriggerEffect_PlayerDestroyAllBuildings(3);
            // Both diplomacy effects write Player1, the status string, then Player2, in the order
            // of their arguments.
            script.TriggerEffect_Diplomacy(1, "Enemy", 2);
            script.TriggerEffect_DiplomacyOneWay(2, "Ally", 1);
            // ResName is a string and Amount an Int.
            script.TriggerEffect_GrantResources(1, "Gold", 500);
        });

        Assert.Equal(new[]
        {
            "AddTriggerEffect(Set Player Defeated)", "SetTriggerEffectParamInt(Player, 3)",
            "AddTriggerEffect(Player Destroy All Units)", "SetTriggerEffectParamInt(Player, 3)",
            "AddTriggerEffect(Player Destroy All Buildings)", "SetTriggerEffectParamInt(Player, 3)",
            "AddTriggerEffect(Diplomacy)", "SetTriggerEffectParamInt(Player1, 1)", "SetTriggerEffectParam(Status, Enemy)", "SetTriggerEffectParamInt(Player2, 2)",
            "AddTriggerEffect(Diplomacy One Way)", "SetTriggerEffectParamInt(Player1, 2)", "SetTriggerEffectParam(Status, Ally)", "SetTriggerEffectParamInt(Player2, 1)",
            "AddTriggerEffect(Grant Resources)", "SetTriggerEffectParamInt(PlayerID, 1)", "SetTriggerEffectParam(ResName, Gold)", "SetTriggerEffectParamInt(Amount, 500)",
        }, lines);
    }

    [Fact]
    public void ArmiesAndAI()
    {
        string[] lines = ScriptOutput.Effects(script =>
        {
            // Each call here except AIFunc starts with SrcArmy, written as the player and army IDs
            // on one Army line, here 1 and 2.
            script.TriggerEffect_AICreateDefendPlan(1, 2, "guard", "10,20", 30f, 5, 12.5f);
            script.TriggerEffect_ArmyBuildBuilding(1, 2, "Tower", "30,40");
            script.TriggerEffect_ArmyFlash(1, 2, 1.5f);
            script.TriggerEffect_ArmyConvert(1, 2, 3);
            // The first move passes no event ID and writes no EventID line; the second passes 9
            // and gains EventID as a fifth line.
            script.TriggerEffect_ArmyMove(1, 2, "50,60", "true");
            script.TriggerEffect_ArmyMove(1, 2, "50,60", "false", 9);
            // No heading is passed, yet Heading 0 is written, between Count and Clear.
            script.TriggerEffect_ArmyDeploy(1, 2, "Archer", "70,80", 4, "true");
            script.TriggerEffect_ArmySetStance(1, 2, "Defensive");
            // FnName is a string, followed by Parameter as an Int.
            script.TriggerEffect_AIFunc(1, "attack", 6);
        });

        Assert.Equal(new[]
        {
            "AddTriggerEffect(AI Create Defend Plan)", "SetTriggerEffectParamArmy(SrcArmy, 1, 2)", "SetTriggerEffectParam(PlanName, guard)", "SetTriggerEffectParam(Area, 10,20)",
            "SetTriggerEffectParamFloat(EngageRange, 30)", "SetTriggerEffectParamInt(EvaluationFrequency, 5)", "SetTriggerEffectParamFloat(GatherDistance, 12.5)",
            "AddTriggerEffect(Army Build Building)", "SetTriggerEffectParamArmy(SrcArmy, 1, 2)", "SetTriggerEffectParam(ProtoUnit, Tower)", "SetTriggerEffectParam(DstPoint, 30,40)",
            "AddTriggerEffect(Army Flash)", "SetTriggerEffectParamArmy(SrcArmy, 1, 2)", "SetTriggerEffectParamFloat(Duration, 1.5)",
            "AddTriggerEffect(Army Convert)", "SetTriggerEffectParamArmy(SrcArmy, 1, 2)", "SetTriggerEffectParamInt(PlayerID, 3)",
            "AddTriggerEffect(Army Move)", "SetTriggerEffectParamArmy(SrcArmy, 1, 2)", "SetTriggerEffectParam(DstPoint, 50,60)", "SetTriggerEffectParam(AttackMove, true)",
            "AddTriggerEffect(Army Move)", "SetTriggerEffectParamArmy(SrcArmy, 1, 2)", "SetTriggerEffectParam(DstPoint, 50,60)", "SetTriggerEffectParam(AttackMove, false)",
            "SetTriggerEffectParamInt(EventID, 9)",
            "AddTriggerEffect(Army Deploy)", "SetTriggerEffectParamArmy(SrcArmy, 1, 2)", "SetTriggerEffectParam(ProtoName, Archer)", "SetTriggerEffectParam(Location, 70,80)",
            "SetTriggerEffectParamInt(Count, 4)", "SetTriggerEffectParamInt(Heading, 0)", "SetTriggerEffectParam(Clear, true)",
            "AddTriggerEffect(Army Set Stance)", "SetTriggerEffectParamArmy(SrcArmy, 1, 2)", "SetTriggerEffectParam(Stance, Defensive)",
            "AddTriggerEffect(AI Func)", "SetTriggerEffectParamInt(PlayerID, 1)", "SetTriggerEffectParam(FnName, attack)", "SetTriggerEffectParamInt(Parameter, 6)",
        }, lines);
    }

    [Fact]
    public void WhatPlayersSeeAndHear()
    {
        string[] lines = ScriptOutput.Effects(script =>
        {
            // The flash flag is passed as the string true and written as given; the same holds for
            // the fog, black map, BlackmapOnly and active-state flags below.
            script.TriggerEffect_FlareMinimap(1, 3f, "10,20", "true");
            // The colour goes out as three Floats after the Int FlashLimit, in red, green, blue
            // order.
            script.TriggerEffect_FlashUI("MinimapButton", 4, 1f, 0.5f, 0f);
            // FadeTime is a Float, printed as 2.
            script.TriggerEffect_SetLighting("dusk", 2f);
            script.TriggerEffect_RenderFogBlackMap("false", "true");
            script.TriggerEffect_PlaySoundSet("victory");
            // Both revealer effects take the revealer by name, here eye, as a string parameter.
            script.TriggerEffect_RevealerCreate(1, "eye", "10,20", 25f, "false");
            script.TriggerEffect_RevealerSetActiveState("eye", "false");
        });

        Assert.Equal(new[]
        {
            "AddTriggerEffect(Flare Minimap)", "SetTriggerEffectParamInt(PlayerID, 1)", "SetTriggerEffectParamFloat(Duration, 3)", "SetTriggerEffectParam(Position, 10,20)", "SetTriggerEffectParam(Flash, true)",
            "AddTriggerEffect(Flash UI)", "SetTriggerEffectParam(Name, MinimapButton)", "SetTriggerEffectParamInt(FlashLimit, 4)",
            "SetTriggerEffectParamFloat(ColorR, 1)", "SetTriggerEffectParamFloat(ColorG, 0.5)", "SetTriggerEffectParamFloat(ColorB, 0)",
            "AddTriggerEffect(Set Lighting)", "SetTriggerEffectParam(SetName, dusk)", "SetTriggerEffectParamFloat(FadeTime, 2)",
            "AddTriggerEffect(Render Fog/Black Map)", "SetTriggerEffectParam(Fog, false)", "SetTriggerEffectParam(Black, true)",
            "AddTriggerEffect(Play SoundSet)", "SetTriggerEffectParam(SetName, victory)",
            "AddTriggerEffect(Revealer : Create)", "SetTriggerEffectParamInt(PlayerID, 1)", "SetTriggerEffectParam(RevealerName, eye)", "SetTriggerEffectParam(RevealerLoc, 10,20)",
            "SetTriggerEffectParamFloat(RevealerLOS, 25)", "SetTriggerEffectParam(BlackmapOnly, false)",
            "AddTriggerEffect(Revealer : Set Active State)", "SetTriggerEffectParam(RevealerName, eye)", "SetTriggerEffectParam(ActiveState, false)",
        }, lines);
    }

    [Fact]
    public void TimersAndEvents()
    {
        string[] lines = ScriptOutput.Effects(script =>
        {
            // Start and Stop are Ints and the message is a string; Event is the Int 4, which the
            // Fire Event call below also passes as EventID.
            script.TriggerEffect_CounterAddTimer("wave", 0, 60, "Next wave", 4);
            script.TriggerEffect_FireEvent(4);
        });

        Assert.Equal(new[]
        {
            "AddTriggerEffect(Counter:Add Timer)", "SetTriggerEffectParam(Name, wave)", "SetTriggerEffectParamInt(Start, 0)", "SetTriggerEffectParamInt(Stop, 60)",
            "SetTriggerEffectParam(Msg, Next wave)", "SetTriggerEffectParamInt(Event, 4)",
            "AddTriggerEffect(Fire Event)", "SetTriggerEffectParamInt(EventID, 4)",
        }, lines);
    }
}
