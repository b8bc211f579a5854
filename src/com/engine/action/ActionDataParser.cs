/*
 * Decodes binary action data into role records: per role, named states with timed events and clip
 * change rules. parseActData first reads the whole buffer into intermediate Vo objects, then
 * converts them into ARole, AState and AEvent. Event times become clip fractions, and events
 * carrying a condition become CheckStateString calls. The result is what ActionMgr.ParseACTData
 * stores and InitAnimation attaches to clips.
 */
namespace com.engine.action
{
    using System.Collections.Generic;
    using System.IO;

    public class ActionDataParser
    {
        /// <summary>
        /// Read in order: a ushort count of function names and the names; a ushort role count, and
        /// per role its asset name and a ushort state count; per state its name and a ushort event
        /// count. Each event holds int time, int function index, int parameter, string parameter, a
        /// bool flag and, when set, a ubyte comparison type, int value and target clip. Then comes
        /// a ushort count of change rules with those three fields. A repeated role or state name
        /// makes Dictionary.Add throw.
        /// </summary>
        public static Dictionary<string, ARole> parseActData(byte[] data)
        {
            var aRoleList = new Dictionary<string, ARole>();
            MemoryStream stream = new MemoryStream();
            stream.Write(data, 0, data.Length);
            stream.Position = 0;
            ActionDataVo aVo = new ActionDataVo();
            aVo.functionList = new List<string>();
            aVo.roleList = new Dictionary<string, ARoleVo>();

            ushort funCount = proto_util.readUShort(stream);
            for (int i = 0; i < funCount; i++)
            {
                string funName = proto_util.readString(stream);
                aVo.functionList.Add(funName);
            }

            ushort roleCount = proto_util.readUShort(stream); //角色个数

            for (int i = 0; i < roleCount; i++)
            {
                ARoleVo aRoleVo = new ARoleVo();
                aRoleVo.Astates = new Dictionary<string, AStateVo>();
                aRoleVo.assetName = proto_util.readString(stream);
                aVo.roleList.Add(aRoleVo.assetName, aRoleVo);

                ushort stateCount = proto_util.readUShort(stream);
                for (int j = 0; j < stateCount; j++)
                {
                    AStateVo aStateVo = new AStateVo();
                    aStateVo.AEvents = new List<AEventVo>();
                    aStateVo.AEventChanges = new List<AEventStateCheckVo>();
                    aStateVo.name = proto_util.readString(stream);
                    aRoleVo.Astates.Add(aStateVo.name, aStateVo);

                    ushort eventCount = proto_util.readUShort(stream);
                    for (int k = 0; k < eventCount; k++)
                    {
                        AEventVo aEventVo = new AEventVo();
                        aStateVo.AEvents.Add(aEventVo);
                        // The int is scaled by 0.001 and truncated to a byte, so 50000 gives 50.
                        aEventVo.time = (byte)(proto_util.readInt(stream)*0.001f);
                        aEventVo.functionIndex = proto_util.readInt(stream);
                        aEventVo.intParameter = proto_util.readInt(stream);
                        aEventVo.stringParameter = proto_util.readString(stream);
                        // Empty string parameters become null.
                        if (string.IsNullOrEmpty(aEventVo.stringParameter))
                            aEventVo.stringParameter = null;
                        bool hasEvent = proto_util.readBool(stream);
                        if (hasEvent)
                        {
                            aEventVo.aEventChange = new AEventStateCheckVo();
                            aEventVo.aEventChange.eqType = (EqualsType)proto_util.readUByte(stream);
                            aEventVo.aEventChange.value = proto_util.readInt(stream);
                            aEventVo.aEventChange.actionId = proto_util.readString(stream);
                        }

                    }
                    eventCount = proto_util.readUShort(stream);
                    for (int k = 0; k < eventCount; k++)
                    {
                        AEventStateCheckVo aVo2 = new AEventStateCheckVo();
                        aStateVo.AEventChanges.Add(aVo2);
                        aVo2.eqType = (EqualsType) proto_util.readUByte(stream);
                        aVo2.value = proto_util.readInt(stream);
                        aVo2.actionId = proto_util.readString(stream);
                    }


                }
            }
            //转换成动作数据
            aRoleList.Clear();
            foreach (var roleName in aVo.roleList.Keys)
            {
                ARoleVo aRoleVo = aVo.roleList[roleName];
                ARole aRole = new ARole();
                aRole.id = roleName;
                foreach (var stateName in aRoleVo.Astates.Keys)
                {
                    AState aState = new AState();
                    AStateVo aStateVo = aRoleVo.Astates[stateName];
                    aState.name = aStateVo.name;
                    foreach (var ae in aStateVo.AEvents)
                    {
                        AEvent aEvent = new AEvent();
                        // Turns the 0-100 value into a fraction capped at 1, so 50 gives 0.5.
                        aEvent.time = ae.time/100f;
                        if (aEvent.time > 1)
                            aEvent.time = 1;
                        aEvent.intParameter = ae.intParameter;
                        aEvent.stringParameter = ae.stringParameter;
                        if (ae.aEventChange != null)
                        {
                            // Conditioned events become the string CheckStateString parses; eqType
                            // is written by its enum name, matching the Enum.Parse there.
                            aEvent.stringParameter = ae.aEventChange.eqType + "," + ae.aEventChange.value + "," +
                                                     ae.aEventChange.actionId;
                            aEvent.functionName = "CheckStateString";
                        }
                        else
                        {
                            // functionIndex indexes the names read first; an index outside the
                            // list throws.
                            aEvent.functionName = aVo.functionList[ae.functionIndex];
                        }
                        aState.AEvents.Add(aEvent);
                    }
                    // The rule objects are shared with the intermediate records, not copied.
                    foreach (var aVo2 in aStateVo.AEventChanges)
                    {
                        aState.AEventChanges.Add(aVo2);
                    }
                    aRole.Astates.Add(stateName, aState);
                }
                aRoleList.Add(roleName, aRole);
            }

            return aRoleList;
        }
    }

    /// <summary>
    /// Intermediate records mirroring the binary layout before conversion.
    /// </summary>
    class ActionDataVo
    {
        public List<string> functionList;
        public Dictionary<string, ARoleVo> roleList;
    }

    class ARoleVo
    {
        public string assetName;
        public Dictionary<string, AStateVo> Astates;
    }


    class AStateVo
    {
        public string name;
        public List<AEventVo> AEvents;
        public List<AEventStateCheckVo> AEventChanges;
    }

    class AEventVo
    {
        /// <summary>
        /// 事件发生时机，时间百分比，数据值为0-100
        /// </summary>
        public byte        time;
        public int         functionIndex;
        public int         intParameter;
        public string      stringParameter;
        public AEventStateCheckVo aEventChange;
    }

    public class ARole
    {
        public ARole()
        {
        }

        public string id { get; set; }


        /// <summary>
        /// States keyed by clip name; ActionMgr matches them against AnimationState names.
        /// </summary>
        public Dictionary<string, AState> Astates = new Dictionary<string, AState>();
    }

    public class AState
    {
        public AState()
        {
        }

        public string name { get; set; }


        /// <summary>
        /// Events InitAnimation attaches to the clip; AEventChanges holds the rules that
        /// PlayAnimation and SetState test to switch clips.
        /// </summary>
        public List<AEvent> AEvents = new List<AEvent>();

        public List<AEventStateCheckVo> AEventChanges = new List<AEventStateCheckVo>();
    }

    public class AEvent
    {
        public AEvent()
        {
        }

        /// <summary>
        /// Fraction of the clip length, from 0 to 1.
        /// </summary>
        public float time { get; set; }
        public string functionName { get; set; }
        public int intParameter { get; set; }
        public string stringParameter { set; get; }
    }

    /// <summary>
    /// One comparison of a state number against value, with the clip to play when it holds.
    /// </summary>
    public class AEventStateCheckVo
    {
        public EqualsType eqType;
        public int value;
        public string actionId;
    }
}
