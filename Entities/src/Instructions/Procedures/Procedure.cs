/*
 * Base for all procedures. It holds the device info, the access mode, a shared instruction set,
 * the levels keyed by level number, and a map from names to the payload types that subclasses can
 * create. A level's payload is replaced either from a registered type name, built by reflection
 * with the parameter handler when possible, or from a ready payload, and each replacement raises
 * ProcedureLevelWrapperContentChanged. AddProcedureContent places a wrapper at a key, optionally
 * replacing an existing one, hooks the wrapper's PayloadChanged event and raises
 * ProcedureContentChanged.
 */
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.LevelObjects.LevelPayloads;
using Entities.Instructions.LevelObjects.LevelWrappers;
using Entities.Instructions.ParameterHandlers;

namespace Entities.Instructions.Procedures
{
    public abstract class Procedure
    {
        /// <summary>
        /// This constructor leaves parameterHandler null, so CreatePayload can only use
        /// parameterless payload constructors.
        /// </summary>
        protected Procedure() { }
        protected Procedure(ParameterHandler parameterHandler) =>
            this.parameterHandler = parameterHandler;
        protected Procedure(ParameterHandler parameterHandler, InstructionSet instructionSet)
        {
            this.parameterHandler = parameterHandler;
            InstructionSet = instructionSet;
        }
        public DeviceInfo DeviceInfo { get; set; }

        public virtual AccessMode AccessMode { get; set; } = AccessMode.BASIC;
        public InstructionSet InstructionSet { get; protected set; }
        /// <summary>
        /// Keys are level numbers, and the multi-level editing methods keep each wrapper's Level
        /// equal to its key.
        /// </summary>
        protected Dictionary<int, LevelWrapper> procedureContents = [];
        protected Dictionary<string, Type> payloadTypes = [];
        protected readonly ParameterHandler parameterHandler;

        #region LevelWrapperSettings
        protected abstract LevelWrapper? CreateLevelWrapper(int level, LevelPayload levelPayload);
        protected virtual LevelPayload? CreatePayload(string payloadType)
        {
            if (payloadTypes.TryGetValue(payloadType, out Type? type) is true)
            {
                // A constructor taking a ParameterHandler is preferred but used only when a
                // handler exists. Otherwise the parameterless constructor is tried, and a type
                // with neither yields null.
                var const1 = type.GetConstructor([typeof(ParameterHandler)]);
                if (const1 != null && parameterHandler != null)
                    return (const1.Invoke([parameterHandler])) as LevelPayload;
                var const2 = type.GetConstructor([]);
                if (const2 != null)
                    return (const2.Invoke([])) as LevelPayload;
                return null;
            }
            else return null;
        }
        public virtual List<string> GetPayloadTypes()
        {
            return payloadTypes.Keys.ToList();
        }
        public virtual LevelWrapper? ChangeProcedureContent(string newPayloadType, int level)
        {
            try
            {
                var levelWrapper = CreateLevelWrapper(level, CreatePayload(newPayloadType));
                if (levelWrapper is not null)
                {
                    // The old wrapper is removed only once the new one exists, so a failed change
                    // keeps the level.
                    procedureContents.Remove(level);
                    procedureContents.Add(level, levelWrapper);
                    // Listeners receive the key of the level whose content was replaced.
                    OnProcedureLevelWrapperContentChanged(new ProcedureLevelContentChangedEventArgs(level));
                    return levelWrapper;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }
        /// <summary>
        /// Follows the same steps as the name-based overload, but the caller supplies the payload,
        /// so payloadTypes is not consulted.
        /// </summary>
        public virtual LevelWrapper? ChangeProcedureContent(LevelPayload newPayload, int level)
        {
            try
            {
                var levelWrapper = CreateLevelWrapper(level, newPayload);
                if (levelWrapper is not null)
                {
                    procedureContents.Remove(level);
                    procedureContents.Add(level, levelWrapper);
                    OnProcedureLevelWrapperContentChanged(new ProcedureLevelContentChangedEventArgs(level));
                    return levelWrapper;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }
        #endregion
        #region ProcedureContent
        public void AddProcedureContent(LevelWrapper levelWrapper, int level = -1, bool delete = false)
        {
            bool valueRemoved = false;
            // An existing key is replaced only when delete is true; otherwise ArgumentException is
            // thrown.
            if (level != -1 && procedureContents.ContainsKey(level))
            {
                if (delete is true)
                {
                    procedureContents.Remove(level);
                    valueRemoved = true;
                }
                else
                    throw new ArgumentException("Level already exists");
            }
            procedureContents.Add(level, levelWrapper);
            // Edits to the payload inside the wrapper are relayed as
            // ProcedureLevelWrapperContentChanged for the level passed in here.
            levelWrapper.PayloadChanged += (s, e) => { OnProcedureLevelWrapperContentChanged(new ProcedureLevelContentChangedEventArgs(level)); };
            // ValueRemoved tells listeners whether an existing level was replaced rather than a
            // new one added.
            OnProcedureContentChanged(new ProcedureContentChangedEventArgs { IndexAdded = level, ValueRemoved = valueRemoved });
        }
        public event EventHandler<ProcedureContentChangedEventArgs>? ProcedureContentChanged;
        protected virtual void OnProcedureContentChanged(ProcedureContentChangedEventArgs e)
        {
            ProcedureContentChanged?.Invoke(this, e);
        }

        public event EventHandler<ProcedureLevelContentChangedEventArgs>? ProcedureLevelWrapperContentChanged;
        protected virtual void OnProcedureLevelWrapperContentChanged(ProcedureLevelContentChangedEventArgs e)
        {
            ProcedureLevelWrapperContentChanged?.Invoke(this, e);
        }
        public event EventHandler<ProcedureLevelContentChangedEventArgs>? ProcedurePayloadContentChanged;
        protected virtual void OnProcedurePayloadContentChanged(ProcedureLevelContentChangedEventArgs e)
        {
            ProcedurePayloadContentChanged?.Invoke(this, e);
        }
        public bool TryAddProcedureContent(LevelWrapper levelWrapper, int level = -1, bool delete = false)
        {
            try
            {
                // Returns false in every case where AddProcedureContent would throw, such as an
                // existing key with delete false.
                AddProcedureContent(levelWrapper, level, delete);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public int LevelCount
        {
            get
            {
                // This is the highest key, not the number of entries: keys 0 to 4 give 4, and an
                // empty procedure gives 0.
                return GetMaxKey() ?? 0;
            }
        }
        protected int? GetMaxKey()
        {
            // Null signals an empty dictionary, which AppendContent and InsertContent treat as
            // having no levels to extend.
            return procedureContents.Count > 0 ? procedureContents.Keys.Max() : null;
        }
        #endregion
    }
    public class ProcedureContentChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Stays at -1 unless a level is assigned.
        /// </summary>
        public int IndexAdded { get; set; } = -1;
        public bool ValueRemoved { get; set; }
    }
    public class ProcedureLevelContentChangedEventArgs : EventArgs
    {
        public ProcedureLevelContentChangedEventArgs(int levelWrapperChangedIndex) { LevelWrapperChangedIndex = levelWrapperChangedIndex; }
        public int LevelWrapperChangedIndex { get; set; }
    }
}
