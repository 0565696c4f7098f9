/*
 * Generates one random map inside RMScript and supplies thin helpers that queue scripted trigger
 * effects. Each TriggerEffect_ helper first calls AddTriggerEffect with an effect name and then
 * fills that effect's parameters by name, using the string, int, float, army or unit setter that
 * suits each value. Main builds the map in a fixed order: map size, base terrain and classes, then
 * constraints, a corner cliff, player areas, quest areas, optional legendary nuggets, forests,
 * mines, animals, trees and berries, and finally nuggets or legendary players. The order matters
 * because many constraints measure distance to classes such as questTargetClass and nuggetClass,
 * so they only take effect once those classes hold objects. The fields at the end hold the
 * map-size presets that Main switches between, the tech-id tables and the tier tuning values.
 */
using System;
using System.Collections.Generic;

//设置map的随机属性
//这里主要实现的是我们游戏的作图
public partial class RMScript : RandomMap
{
    public void TriggerEffect_AICreateDefendPlan(int armyPlayerID, int armyID, string strPlanName, string strPos, float engageRange, int evaluationFrequency, float gatherDist)
    {
        // The parameter calls pass no handle to an effect, so they must run after
        // AddTriggerEffect. SrcArmy takes the owning player and the army id as two separate
        // values.
        AddTriggerEffect("AI Create Defend Plan");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("PlanName", strPlanName);
        SetTriggerEffectParam("Area", strPos);
        SetTriggerEffectParamFloat("EngageRange", engageRange);
        SetTriggerEffectParamInt("EvaluationFrequency", evaluationFrequency);
        SetTriggerEffectParamFloat("GatherDistance", gatherDist);
    }

    /// <summary>
    /// Queues a single effect that takes one parameter, the quest variable name under the key
    /// "QVName".
    /// </summary>
    public void TriggerEffect_QuestVarEcho(string strQuestVar)
    {
        AddTriggerEffect("Quest Var Echo");
        SetTriggerEffectParam("QVName", strQuestVar);
    }

    /// <summary>
    /// strOp is passed through as text under "Oper" and is not checked here.
    /// </summary>
    public void TriggerEffect_QuestVarModify(string strQuestVar, string strOp, int val)
    {
        AddTriggerEffect("Quest Var Modify");
        SetTriggerEffectParam("QVName", strQuestVar);
        SetTriggerEffectParam("Oper", strOp);
        SetTriggerEffectParamInt("Value", val);
    }

    /// <summary>
    /// Unlike the Modify variant, this writes val under "Value" with no operator.
    /// </summary>
    public void TriggerEffect_QuestVarSet(string strQuestVar, int val)
    {
        AddTriggerEffect("Quest Var Set");
        SetTriggerEffectParam("QVName", strQuestVar);
        SetTriggerEffectParamInt("Value", val);
    }
    //任务失败
    public void TriggerEffect_QuestObjectiveFail(int questID, string strObjectiveName)
    {
        // questID and strObjectiveName together pick the objective. The Complete helper below uses
        // the same two keys.
        AddTriggerEffect("Quest Objective : Fail");
        SetTriggerEffectParamInt("QuestID", questID);
        SetTriggerEffectParam("ObjectiveName", strObjectiveName);
    }

    //完成任务
    public void TriggerEffect_QuestObjectiveComplete(int questID, string strObjectiveName)
    {
        AddTriggerEffect("Quest Objective : Complete");
        SetTriggerEffectParamInt("QuestID", questID);
        SetTriggerEffectParam("ObjectiveName", strObjectiveName);
    }

    public void TriggerEffect_ForbidAndDisableUnit(int playerID, string strUnit)
    {
        AddTriggerEffect("Forbid and Disable Unit");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoUnit", strUnit);
    }

    /// <summary>
    /// Queues the effect name only and sets no parameters.
    /// </summary>
    public void TriggerEffect_ModifyUnit()
    {
        AddTriggerEffect("Modify Unit");
    }

    /// <summary>
    /// Forwards to the five-argument overload with "Absolute" as the relativity. Despite its name,
    /// delta is then written as-is.
    /// </summary>
    public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta)
    {
        TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
    }

    public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity)
    {
        AddTriggerEffect("Modify ProtoUnit");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoUnit", strUnit);
        // The enum is written as its underlying integer, so reordering ModifyProtoUnitFields
        // changes which field the effect targets.
        SetTriggerEffectParamInt("Field", (int)field);
        SetTriggerEffectParamFloat("Delta", delta);
        SetTriggerEffectParam("Relativity", strRelativity);
    }

    public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit)
    {
        AddTriggerEffect("Unforbid and Enable Unit");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoUnit", strUnit);
    }

    public void TriggerEffect_SetPlayerDefeated(int playerID)
    {
        AddTriggerEffect("Set Player Defeated");
        // Uses the key "Player" rather than "PlayerID"; the two destroy helpers below use it as
        // well.
        SetTriggerEffectParamInt("Player", playerID);
    }

    public void TriggerEffect_PlayerDestroyAllUnits(int playerID)
    {
        AddTriggerEffect("Player Destroy All Units");
        SetTriggerEffectParamInt("Player", playerID);
    }

    public void TriggerEffect_PlayerDestroyAllBuildings(int playerID)
    {
        AddTriggerEffect("Player Destroy All Buildings");
        SetTriggerEffectParamInt("Player", playerID);
    }

    public void TriggerEffect_FlareMinimap(int playerID, float duration, string strPos, string strFlashBool)
    {
        AddTriggerEffect("Flare Minimap");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParamFloat("Duration", duration);
        SetTriggerEffectParam("Position", strPos);
        // The flash flag is a string, not a bool, and it is passed through unchanged.
        SetTriggerEffectParam("Flash", strFlashBool);
    }

    public void TriggerEffect_FlashUI(string strName, int flashLimit, float colorR, float colorG, float colorB)
    {
        AddTriggerEffect("Flash UI");
        // The three colour components go under separate float keys. flashLimit is an int.
        SetTriggerEffectParam("Name", strName);
        SetTriggerEffectParamInt("FlashLimit", flashLimit);
        SetTriggerEffectParamFloat("ColorR", colorR);
        SetTriggerEffectParamFloat("ColorG", colorG);
        SetTriggerEffectParamFloat("ColorB", colorB);
    }

    public void TriggerEffect_CounterAddTimer(string strName, int startTime, int endTime, string strMsg, int eventID)
    {
        AddTriggerEffect("Counter:Add Timer");
        SetTriggerEffectParam("Name", strName);
        // Start and stop times are ints. eventID names the event stored under "Event".
        SetTriggerEffectParamInt("Start", startTime);
        SetTriggerEffectParamInt("Stop", endTime);
        SetTriggerEffectParam("Msg", strMsg);
        SetTriggerEffectParamInt("Event", eventID);
    }

    public void TriggerEffect_SetLighting(string setName, float fadeTime)
    {
        AddTriggerEffect("Set Lighting");
        SetTriggerEffectParam("SetName", setName);
        SetTriggerEffectParamFloat("FadeTime", fadeTime);
    }

    /// <summary>
    /// The army is given as its owner's player id plus its army id. The building goes to DstPoint.
    /// </summary>
    public void TriggerEffect_ArmyBuildBuilding(int armyPlayerID, int armyID, string strUnit, string strPos)
    {
        AddTriggerEffect("Army Build Building");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("ProtoUnit", strUnit);
        SetTriggerEffectParam("DstPoint", strPos);
    }

    public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration)
    {
        AddTriggerEffect("Army Flash");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParamFloat("Duration", duration);
    }

    public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert)
    {
        AddTriggerEffect("Army Convert");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParamInt("PlayerID", playerIDConvert);
    }

    /// <summary>
    /// Attack-move is a string flag. The overload below writes the same keys and adds an EventID.
    /// </summary>
    public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove)
    {
        AddTriggerEffect("Army Move");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("DstPoint", strDestPos);
        SetTriggerEffectParam("AttackMove", strBoolAttackMove);
    }

    public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove, int eventID)
    {
        AddTriggerEffect("Army Move");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("DstPoint", strDestPos);
        SetTriggerEffectParam("AttackMove", strBoolAttackMove);
        SetTriggerEffectParamInt("EventID", eventID);
    }

    public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, string strBoolClear)
    {
        // Forwards with heading 0. The order of the arguments differs from the seven-argument
        // overload, where heading comes before strBoolClear.
        TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
    }

    public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, int heading, string strBoolClear)
    {
        AddTriggerEffect("Army Deploy");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("ProtoName", strUnit);
        SetTriggerEffectParam("Location", strPos);
        SetTriggerEffectParamInt("Count", count);
        SetTriggerEffectParamInt("Heading", heading);
        SetTriggerEffectParam("Clear", strBoolClear);
    }

    //Agressive, StandGround, Defensive, NoAttack.
    public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr)
    {
        // stanceStr is passed through unchecked. The comment above lists the stance names it
        // expects.
        AddTriggerEffect("Army Set Stance");
        SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID);
        SetTriggerEffectParam("Stance", stanceStr);
    }

    public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID)
    {
        // Player1, Status and Player2 use the same keys as the one-way variant below; only the
        // effect name differs.
        AddTriggerEffect("Diplomacy");
        SetTriggerEffectParamInt("Player1", player1ID);
        SetTriggerEffectParam("Status", strStatus);
        SetTriggerEffectParamInt("Player2", player2ID);
    }

    public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID)
    {
        AddTriggerEffect("Diplomacy One Way");
        SetTriggerEffectParamInt("Player1", player1ID);
        SetTriggerEffectParam("Status", strStatus);
        SetTriggerEffectParamInt("Player2", player2ID);
    }

    //赠送奖励
    public void TriggerEffect_GrantResources(int playerID, string strResource, int amount)
    {
        // amount is an int; strResource goes under "ResName".
        AddTriggerEffect("Grant Resources");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ResName", strResource);
        SetTriggerEffectParamInt("Amount", amount);
    }

    public void TriggerEffect_RevealerCreate(int playerID, string strRevealerName, string strPos, float distLOS, string strBoolBlackmapOnly)
    {
        // The revealer is given a name here so that TriggerEffect_RevealerSetActiveState can later
        // address it by that same name.
        AddTriggerEffect("Revealer : Create");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("RevealerName", strRevealerName);
        SetTriggerEffectParam("RevealerLoc", strPos);
        SetTriggerEffectParamFloat("RevealerLOS", distLOS);
        SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly);
    }

    public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool)
    {
        AddTriggerEffect("Revealer : Set Active State");
        SetTriggerEffectParam("RevealerName", strRevealerName);
        SetTriggerEffectParam("ActiveState", strBool);
    }

    public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter)
    {
        // Passes a function name and a single int parameter.
        AddTriggerEffect("AI Func");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("FnName", strFuncName);
        SetTriggerEffectParamInt("Parameter", parameter);
    }

    //创建单位
    public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, int count, int heading)
    {
        // Same keys as TriggerEffect_UnitCreate, plus Count and Heading.
        AddTriggerEffect("Unit Create Multi");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoName", strUnit);
        SetTriggerEffectParam("Location", strPos);
        SetTriggerEffectParamInt("Count", count);
        SetTriggerEffectParamInt("Heading", heading);
    }

    //创建单位
    public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos)
    {
        AddTriggerEffect("Unit Create");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParam("ProtoName", strUnit);
        SetTriggerEffectParam("Location", strPos);
    }

    public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet)
    {
        // statusToSet is a raw int. The fields m_TechStatusActive (2) and m_TechStatusObtainable
        // (1) hold named values of this kind.
        AddTriggerEffect("Set Tech Status");
        SetTriggerEffectParamInt("PlayerID", playerID);
        SetTriggerEffectParamInt("TechID", techID);
        SetTriggerEffectParamInt("Status", statusToSet);
    }

    public void TriggerEffect_FireEvent(int triggerID)
    {
        // The argument is named triggerID but is stored under the key "EventID".
        AddTriggerEffect("Fire Event");
        SetTriggerEffectParamInt("EventID", triggerID);
    }

    public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap)
    {
        // Both flags are strings.
        AddTriggerEffect("Render Fog/Black Map");
        SetTriggerEffectParam("Fog", boolShowFog);
        SetTriggerEffectParam("Black", boolShowBlackMap);
    }

    public void TriggerEffect_PlaySoundSet(string strSetName)
    {
        AddTriggerEffect("Play SoundSet");
        SetTriggerEffectParam("SetName", strSetName);
    }

    public void TriggerEffect_AttachEffect(int unitID, string filename)
    {
        AddTriggerEffect("Attach Effect");
        // The unit goes through the unit-parameter setter rather than the int setter.
        SetTriggerEffectParamUnit("SrcObject", unitID);
        SetTriggerEffectParam("Filename", filename);
    }

    /// <summary>
    /// The SetStatusText calls report progress, rising from 0.01 to 1 as each stage finishes.
    /// </summary>
    public override void Main()
    {
        UtilsGT_PreInit();
        SetStatusText("", 0.01f);

        // Reads the mapSize variable, passing "Standard" as the second argument. Any value other
        // than Small or Large, compared case-insensitively, keeps the Standard presets.
        m_MapSize = VariableGet("mapSize", m_MapSize);
        if (string.Compare(m_MapSize, "Small", true) == 0)
        {
            m_PlayerTiles = m_PlayerTilesS;
            m_MapSizeMultiplier = m_MapSizeMultiplierS;
        }
        else if (string.Compare(m_MapSize, "Large", true) == 0)
        {
            m_PlayerTiles = m_PlayerTilesL;
            m_MapSizeMultiplier = m_MapSizeMultiplierL;
        }

        // The side length is twice the square root of the tile count, truncated. Standard gives
        // sqrt(24000) ≈ 154.9, so the side is 309. Small gives 219 and Large gives 357.
        int mapSide = (int)(2.0 * Math.Sqrt(m_PlayerTiles));
        Info("Map size=" + mapSide + "m x " + mapSide + "m");
        SetMapSize(mapSide, mapSide);

        GetTerrain(m_DefaultTerrain);
        SetMapElevationParameters(ElevationType.Turbulence, 0.02f, 7, 0.5f, 8f);
        InitializeAsLandWithMix(baseMix, 5f, 0f);
        SetMapType(m_MapType);
        SetStatusText("", 0.1f);

        // The classes are created before any placement because the constraints below measure
        // distances to their members.
        Class playerClass = new Class("player");
        Class cliffClass = new Class("cliff");
        Class forestClass = new Class("forest");
        Class treeClusterClass = new Class("treeCluster");
        Class questTargetClass = new Class("questTargets");
        Class nuggetClass = new Class("clasNuggets");

        // Class constraints use a class's members, and type constraints use a unit type. The three
        // huntable constraints with a buffer use 10 m of buffer around a 5–6 m distance.
        Constraint avoidAll = new ClassDistanceConstraint("avoid all", Class.All, 2f);
        Constraint avoidPlayer = new ClassDistanceConstraint("keep away from the player", playerClass, 20f);
        Constraint avoidQuestTarget = new ClassDistanceConstraint("quest target constraint", questTargetClass, 5f);
        Constraint avoidQuestTargetFar = new ClassDistanceConstraint("quest target constraint far", questTargetClass, 30f);
        Constraint avoidForest = new ClassDistanceConstraint("avoid forest", forestClass, 5f);
        Constraint avoidNuggets = new ClassDistanceConstraint("avoid Nuggets", nuggetClass, 5f);
        Constraint forestVsResource = new TypeDistanceConstraint("forest", "resource", 4f);
        Constraint forestVsForest = new ClassDistanceConstraint("forest vs forest", forestClass, 50f);
        Constraint huntableVsHuntable = new TypeDistanceConstraint("deer vs deer", huntableType, 40f);
        Constraint huntableVsGold = new TypeDistanceConstraint("deer vs gold", "gold", 5f);
        huntableVsGold.SetBufferDistance(10f);
        Constraint huntableVsStone = new TypeDistanceConstraint("deer vs stone", "stone", 5f);
        huntableVsStone.SetBufferDistance(10f);
        Constraint huntableVsTree = new TypeDistanceConstraint("deer vs tree", "tree", 6f);
        huntableVsTree.SetBufferDistance(10f);
        Constraint predatorVsPredator = new TypeDistanceConstraint("predator vs predator", predatorType, 80f);
        Constraint predatorVsForest = new ClassDistanceConstraint("predator vs forest", forestClass, 10f);
        Constraint dangerousVsDangerous = new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 60f);
        Constraint dangerousVsForest = new ClassDistanceConstraint("dangerous vs forest", forestClass, 10f);
        Constraint treeClusterVsTreeCluster = new ClassDistanceConstraint("tree cluster vs tree cluster", treeClusterClass, 20f);
        Constraint berryVsBerry = new TypeDistanceConstraint("berry vs berry", "BerryBush", 40f);
        Constraint goldVsGold = new TypeDistanceConstraint("gold vs gold", "MineGold", 30f);
        Constraint stoneVsStone = new TypeDistanceConstraint("stone vs stone", "MineStone", 20f);
        SetStatusText("", 0.3f);

        // A 0.2 × 0.2 cliff area in the far corner at (0.95, 0.95). It is built before the players
        // so that player areas form around it.
        Area northIsland = new Area("north island");
        northIsland.SetSize(0.2f, 0.2f);
        northIsland.SetWarnFailure(false);
        northIsland.SetCliffType(cliffType);
        northIsland.AddToClass(cliffClass);
        northIsland.SetCliffEdge(6, 0.1f, 0f, 1f, 0);
        northIsland.SetCliffHeight(6f, 1f, 1f, false);
        northIsland.SetLocation(0.95f, 0.95f);
        northIsland.SetCoherence(1f);
        northIsland.SetSmoothDistance(10);
        northIsland.SetMix(baseMix);
        northIsland.Build();
        // Only forests use this constraint. It holds them 15 away from the island's cliff edge, so
        // it needs northIsland to be built first.
        Constraint cliffEdgeConstraint = new CliffEdgeDistanceConstraint("cliff edge constraint", northIsland, 15f);

        SetPlacementTeam(0);
        SetPlacementSection(0.55f, 0.7f);
        // Players are placed on a circle, with the same value given for both of the first two
        // arguments, for team 0 within the section set just above.
        PlacePlayersCircular(0.24f, 0.24f, 0f);
        CreatePlayerAreas(playerClass, 200, false);
        SetStatusText("", 0.4f);

        // Names and locations are paired by index. The loop runs over questAreaNames.Length, so
        // the location table must have at least that many rows.
        string[] questAreaNames = { "Quest_Area_A", "Quest_Area_B", "Quest_Area_C", "Quest_Area_D", "Quest_Area_E" };
        float[,] questAreaLocations = { { 0.3f, 0.75f }, { 0.75f, 0.3f }, { 0.5f, 0.5f }, { 0.8f, 0.8f }, { 0.2f, 0.2f } };
        for (int i = 0; i < questAreaNames.Length; i++)
        {
            Area questArea = new Area(questAreaNames[i]);
            questArea.SetQuest(true);
            // Each quest area takes 400 tiles. AreaTilesToFraction turns that into a map fraction,
            // so its share shrinks on larger maps.
            questArea.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
            questArea.SetLocation(questAreaLocations[i, 0], questAreaLocations[i, 1]);
            questArea.SetCoherence(1f);
            questArea.Build();
        }
        // External objects go into questTargetClass here, before any resource placement. Without
        // this step, avoidQuestTarget and avoidQuestTargetFar would have nothing to keep away
        // from.
        PlaceExternalObjects(questTargetClass, 0f);

        UtilsGT_Init();
        // Legendary nuggets are placed before forests and resources so that the avoidNuggets
        // constraints on those later placements can see them. On non-legendary maps nothing shown
        // is added to nuggetClass before those placements.
        if (VariableGet("IsLegendary", false))
        {
            // The positions are given in meters and converted to map fractions. Each call uses a
            // 130-tile area; the third call passes 2 in place of 4.
            placeLegendaryNugget(null, nuggetClass, XMetersToFraction(113f), ZMetersToFraction(307f), AreaTilesToFraction(130), AreaTilesToFraction(130), 4, "", false);
            placeLegendaryNugget(null, nuggetClass, XMetersToFraction(300f), ZMetersToFraction(120f), AreaTilesToFraction(130), AreaTilesToFraction(130), 4, "", false);
            placeLegendaryNugget(null, nuggetClass, XMetersToFraction(315f), ZMetersToFraction(315f), AreaTilesToFraction(130), AreaTilesToFraction(130), 2, "", false);
        }
        SetStatusText("", 0.5f);

        // Standard tries 12 forests, Small tries 6 and Large tries 24.
        int forestCount = 6 * m_MapSizeMultiplier;
        for (int i = 0; i < forestCount; i++)
        {
            Area forest = new Area("forest" + i);
            forest.SetWarnFailure(false);
            forest.SetSize(AreaTilesToFraction(250), AreaTilesToFraction(350));
            forest.SetForestType(forestType);
            forest.SetForestDensity(1f);
            forest.SetForestClumpiness(0.5f);
            forest.SetForestUnderbrush(0f);
            forest.SetMinBlobs(3);
            forest.SetMaxBlobs(5);
            forest.SetMinBlobDistance(10f);
            forest.SetMaxBlobDistance(30f);
            forest.SetCoherence(0.3f);
            forest.SetSmoothDistance(5);
            forest.AddToClass(forestClass);
            forest.AddConstraint(avoidAll);
            forest.AddConstraint(cliffEdgeConstraint);
            forest.AddConstraint(forestVsForest);
            forest.AddConstraint(forestVsResource);
            forest.AddConstraint(avoidQuestTarget);
            forest.AddConstraint(avoidNuggets);
            // m_FailCount counts consecutive failed builds. Any success resets it to zero, and
            // five failures in a row abandon the remaining forests.
            if (!forest.Build())
            {
                m_FailCount++;
                if (m_FailCount >= 5)
                    break;
                continue;
            }
            m_FailCount = 0;
        }
        SetStatusText("", 0.7f);

        // Standard places 10 gold mines around (0.75, 0.75), within a quarter of the map width,
        // plus one more near (0.15, 0.15). goldVsGold keeps the mines 30 apart.
        int goldCount = 5 * m_MapSizeMultiplier;
        ObjectDef goldMine = new ObjectDef("GoldMine");
        goldMine.AddItem("MineGold", 1, 0f);
        goldMine.SetMinDistance(0f);
        goldMine.SetMaxDistance(XFractionToMeters(0.25f));
        goldMine.AddConstraint(avoidAll);
        goldMine.AddConstraint(avoidQuestTarget);
        goldMine.AddConstraint(goldVsGold);
        goldMine.AddConstraint(avoidNuggets);
        goldMine.PlaceAtLoc(0, 0.75f, 0.75f, goldCount);
        goldMine.PlaceAtLoc(0, 0.15f, 0.15f, 1);

        // Four anchor points each get m_MapSizeMultiplier stone mines within a tenth of the map
        // width. Standard therefore gives 8 mines.
        int stoneCount = m_MapSizeMultiplier;
        ObjectDef stoneMine = new ObjectDef("StoneMine");
        stoneMine.AddItem("MineStone", 1, 0f);
        stoneMine.SetMinDistance(0f);
        stoneMine.SetMaxDistance(XFractionToMeters(0.1f));
        stoneMine.AddConstraint(avoidAll);
        stoneMine.AddConstraint(avoidQuestTarget);
        stoneMine.AddConstraint(stoneVsStone);
        stoneMine.AddConstraint(avoidNuggets);
        stoneMine.PlaceAtLoc(0, 0.5f, 0.1f, stoneCount);
        stoneMine.PlaceAtLoc(0, 0.1f, 0.5f, stoneCount);
        stoneMine.PlaceAtLoc(0, 0.3f, 0.1f, stoneCount);
        stoneMine.PlaceAtLoc(0, 0.1f, 0.3f, stoneCount);
        SetStatusText("", 0.8f);

        // The herd size is drawn once, before the loop, so every hunting area on the map gets the
        // same count.
        int huntableCount = RandInt(6, 8);
        for (int i = 1; i < 7 * m_MapSizeMultiplier; i++)
        {
            // Each area's constraints are added to its MainArea before Place. The herds keep 40
            // apart and stay clear of gold, stone, trees, quest targets and nuggets.
            GenericHuntingArea huntingArea = new GenericHuntingArea(region, huntableType, huntableCount);
            huntingArea.MainArea.AddConstraint(avoidQuestTarget);
            huntingArea.MainArea.AddConstraint(huntableVsHuntable);
            huntingArea.MainArea.AddConstraint(huntableVsGold);
            huntingArea.MainArea.AddConstraint(huntableVsStone);
            huntingArea.MainArea.AddConstraint(huntableVsTree);
            huntingArea.MainArea.AddConstraint(avoidNuggets);
            huntingArea.Place();
        }
        SetStatusText("", 0.83f);

        ObjectDef predators = new ObjectDef("predator");
        // One random group size, between 1 and suggestedPredatorNum, is used for every predator
        // group. The groups are 80 apart and 30 from quest targets, which is wider than the 5 used
        // elsewhere.
        int predatorCount = RandInt(1, suggestedPredatorNum);
        predators.AddItem(predatorType, predatorCount, 4f);
        predators.SetMinDistance(0f);
        predators.SetMaxDistance(XFractionToMeters(0.5f));
        predators.AddConstraint(avoidAll);
        predators.AddConstraint(predatorVsPredator);
        predators.AddConstraint(predatorVsForest);
        predators.AddConstraint(avoidQuestTargetFar);
        predators.AddConstraint(avoidNuggets);
        predators.PlaceAtLoc(0, 0.5f, 0.5f, 2 * m_MapSizeMultiplier);
        SetStatusText("", 0.86f);

        ObjectDef dangerousAnimals = new ObjectDef("dangerous");
        // Each PlaceAtLoc call in the loop below places one group of suggestedDangerousTypeNum
        // animals, spaced 60 apart.
        dangerousAnimals.AddItem(dangerousType, suggestedDangerousTypeNum, 4f);
        dangerousAnimals.SetMinDistance(0f);
        dangerousAnimals.SetMaxDistance(XFractionToMeters(0.5f));
        dangerousAnimals.AddConstraint(avoidAll);
        dangerousAnimals.AddConstraint(dangerousVsDangerous);
        dangerousAnimals.AddConstraint(dangerousVsForest);
        dangerousAnimals.AddConstraint(avoidQuestTarget);
        dangerousAnimals.AddConstraint(avoidNuggets);
        for (int i = 1; i < 3 * m_MapSizeMultiplier; i++)
        {
            dangerousAnimals.PlaceAtLoc(0, 0.5f, 0.5f, 1);
        }
        SetStatusText("", 0.89f);

        // Each of the 30 clusters on Standard holds 3 straggler trees within 8 m, with clusters
        // kept 20 m apart.
        int treeCount = 15 * m_MapSizeMultiplier;
        // Adding the cluster to treeClusterClass is what lets treeClusterVsTreeCluster keep the
        // clusters apart.
        ObjectDef trees = new ObjectDef("Trees");
        trees.AddToClass(treeClusterClass);
        trees.AddItem(stragglerTreeType, 3, 8f);
        trees.SetMinDistance(0f);
        trees.SetMaxDistance(XFractionToMeters(0.5f));
        trees.AddConstraint(treeClusterVsTreeCluster);
        trees.AddConstraint(avoidAll);
        trees.AddConstraint(avoidNuggets);
        trees.AddConstraint(avoidQuestTarget);
        trees.PlaceAtLoc(0, 0.5f, 0.5f, treeCount);
        SetStatusText("", 0.92f);

        ObjectDef berryBushes = new ObjectDef("BerryBush");
        // Standard places 6 groups of 4 bushes each, within 3 of each other. These are the only
        // objects kept clear of the player areas, by 20.
        int berryCount = 3 * m_MapSizeMultiplier;
        berryBushes.AddItem("BerryBush", 4, 3f);
        berryBushes.SetMinDistance(0f);
        berryBushes.SetMaxDistance(XFractionToMeters(0.5f));
        berryBushes.AddConstraint(avoidAll);
        berryBushes.AddConstraint(avoidForest);
        berryBushes.AddConstraint(berryVsBerry);
        berryBushes.AddConstraint(avoidPlayer);
        berryBushes.AddConstraint(avoidQuestTarget);
        berryBushes.AddConstraint(avoidNuggets);
        berryBushes.PlaceAtLoc(0, 0.5f, 0.5f, berryCount);
        SetStatusText("", 0.98f);

        // Regular nuggets come last, placed away from the players, quest targets and cliffs.
        // Legendary maps use the earlier placeLegendaryNugget calls in their place.
        if (!VariableGet("IsLegendary", false))
        {
            GenerateNuggetsAwayFromPlayer(m_MapSize, playerClass, questTargetClass, cliffClass, false);
        }
        // The same legendary mode makes players 2 and 4 legendary.
        if (VariableGet("IsLegendary", false))
        {
            UtilsCT_makePlayerLegendary(2);
            UtilsCT_makePlayerLegendary(4);
        }
        SetStatusText("", 1f);
    }

    /// <summary>
    /// These are public dictionaries keyed by terrain name and by region type. They start empty.
    /// </summary>
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    /// <summary>
    /// Both counters start at 1001, as does _gtCurrentTrackingIndex.
    /// </summary>
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;

    private string m_PopupTextResourceBonus = "{61954}";

    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;

    /// <summary>
    /// These are eight ids. Each table below also has eight rows, with three columns in each row.
    /// </summary>
    private int[] m_TechData_Start = new int[] {
				74,
				113,
				780,
				833,
				1916,
				1420,
				1576,
				2364 };

    private int[,] m_TechData_Age = new int[,]
    {
        {0, 1, 2},
        {110, 111, 112},
        {773, 774, 775},
        {830, 831, 832},
        {1917, 1918, 1919},
        {1483, 1418, 1419},
        {1573, 1574, 1575},
        {2365, 2366, 2367}
    };

    private int[,] m_TechData_ChampionAge = new int[,]
    {
        {0,1498,1179},
        {110,111,112},
        {1777,1499,1181},
        {1757,1500,1180},
        {1917,1992,1993},
        { 1483, 1501, 1505},
        { 1744, 1646, 1648},
        { 2365, 2467, 2468}
    };

    /// <summary>
    /// Most cells hold -1. Only rows 1 and 5 carry ids, and row 5 carries only one.
    /// </summary>
    private int[,] m_TechData_DummyAge = new int[,]
    {
        {-1, -1, -1},
        {442, 443, 444},
        {-1, -1, -1},
        {-1, -1, -1},
        {-1, -1, -1},
        {1484, -1, -1},
        {-1, -1, -1},
        {-1, -1, -1}
    };

    private Class playerGroupingClass = new Class("player Grouping");

    private int _gtCurrentTrackingIndex = 1001;
    /// <summary>
    /// This string holds the name "GT_PlayerTier".
    /// </summary>
    private readonly string _gtPlayerTier = "GT_PlayerTier";

    /// <summary>
    /// Levels are grouped five per tier, players start at level 20, and the highest level is 40.
    /// </summary>
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    private readonly int _gtStartingPlayerLevel = 20;

    /// <summary>
    /// The three nugget stat arrays run in parallel with five entries each, and their values rise
    /// from the first entry to the last.
    /// </summary>
    private readonly float[] _gtNuggetHp = {
				150,
				180,
				225,
				450,
				700
			};

    private readonly float[] _gtNuggetMeleeDps = {
				0.18f,
				0.18f,
				0.27f,
				0.55f,
				0.7f
			};

    private readonly float[] _gtNuggetRangedDps = {
				0.15f,
				0.15f,
				0.27f,
				0.55f,
				0.7f
			};

    /// <summary>
    /// The defaults give a Standard map. Main replaces m_PlayerTiles and m_MapSizeMultiplier with
    /// the S or L values for Small or Large maps.
    /// </summary>
    private string m_DefaultTerrain = "Greek Inland";
    private string m_MapSize = "Standard";
    private string m_MapType = "grass";
    /// <summary>
    /// The tile count is used directly as the map area, so player count does not change the map
    /// size.
    /// </summary>
    private int m_PlayerTiles = 24000;
    private int m_PlayerTilesS = 12000;
    private int m_PlayerTilesL = 32000;
    private int m_MapSizeMultiplier = 2;
    private int m_MapSizeMultiplierS = 1;
    private int m_MapSizeMultiplierL = 4;

    /// <summary>
    /// The constructor does nothing; all setup happens in the field initializers and in Main.
    /// </summary>
    public RMScript()
    {
    }
}
