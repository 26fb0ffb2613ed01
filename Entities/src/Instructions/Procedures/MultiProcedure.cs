/*
 * Stores a procedure's levels in a dictionary keyed by consecutive integers and edits that
 * sequence. It can append after the highest key, insert by shifting later levels up, delete by
 * shifting them down, swap neighbours, and clear with an optional refill. Subclasses supply the
 * default level through GetBaseContent, which append, insert and fill all call. Every shift also
 * updates the wrapper's own Level so it keeps matching its key.
 */
using Entities.Instructions.InstructionSets;
using Entities.Instructions.LevelObjects.LevelWrappers;
using Entities.Instructions.ParameterHandlers;
using System.Collections.Generic;

namespace Entities.Instructions.Procedures
{
    public abstract class MultiProcedure : Procedure
    {
        protected abstract LevelWrapper GetBaseContent(int? level);
        protected MultiProcedure(ParameterHandler parameterHandler) : base(parameterHandler) { }
        protected MultiProcedure(ParameterHandler parameterHandler, InstructionSet instructionSet): base(parameterHandler, instructionSet) { }
        public LevelWrapper? GetLevel(int level)
        {
            if(procedureContents.TryGetValue(level, out var levelWrapper))
            {
                return levelWrapper;
            }
            else 
                return null;
        }
        public bool AppendContent()
        {
            return AppendContent(GetBaseContent(GetMaxKey() + 1));
        }
        public bool AppendContent(LevelWrapper levelWrapper) 
        {
            int? maxKey = GetMaxKey();
            // An empty procedure has no highest key, so appending returns false instead of
            // starting at 0. Fill or AddProcedureContent must create the first level.
            if (maxKey.HasValue is true && maxKey.Value >= 0)
            {
                // With keys 0 to 4, the new wrapper is added at key 5.
                procedureContents.Add((++maxKey).Value, levelWrapper);
                return true;
            }
            return false;
        }
        public bool InsertContent(int level)
        {
            return InsertContent(level, GetBaseContent(level));
        }
        public bool InsertContent(int level, LevelWrapper levelWrapper)
        {
            // Only an existing key can be an insert position; adding after the last level goes
            // through AppendContent.
            if (procedureContents.ContainsKey(level))
            {
                try
                {
                    int? maxKey = GetMaxKey();
                    if (maxKey.HasValue is true && maxKey.Value >= 0)
                    {
                        // The loop walks from the top down so that key i+1 is always free before
                        // it is added. With keys 0 to 4 and level 2, entries 4, 3 and 2 move to 5,
                        // 4 and 3, which frees key 2 for the new wrapper.
                        for (int i = maxKey.Value; i >= level; i--)
                        {
                            procedureContents.Add(i + 1, procedureContents[i]);
                            procedureContents[i + 1].Level = (i + 1);
                            procedureContents.Remove(i);
                        }
                        procedureContents.Add(level, levelWrapper);
                        return true;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        public bool DeleteContent(int level)
        {
            if(procedureContents.ContainsKey(level))
            {
                try
                {
                    int? maxKey = GetMaxKey();
                    procedureContents.Remove(level);
                    // Moves each later entry down by one: with keys 0 to 4 and level 1 removed,
                    // entries 2, 3 and 4 move to 1, 2 and 3, so the keys stay contiguous.
                    for (int i = level; i < maxKey; i++)
                    {
                        procedureContents.Add(i, procedureContents[i + 1]);
                        procedureContents[i].Level = i;
                        procedureContents.Remove(i + 1);
                    }
                }
                catch
                {
                    return false;
                }
            }
            else return false;
            return true;
        }
        public bool MoveUp(int level)
        {
            return Move(level, level - 1);
        }

        public bool MoveDown(int level)
        {
            return Move(level, level + 1);
        }

        private bool Move(int level, int targetLevel)
        {
            // Both keys must exist, so MoveUp on the lowest key or MoveDown on the highest returns
            // false and changes nothing.
            if(procedureContents.TryGetValue(level, out LevelWrapper? levelWrapper) is true 
                && procedureContents.TryGetValue(targetLevel, out LevelWrapper? targetLevelWrapper) is true)
            {
                procedureContents.Remove(level);
                procedureContents.Remove(targetLevel);

                procedureContents.Add(level, targetLevelWrapper);
                procedureContents.Add(targetLevel, levelWrapper);

                levelWrapper.Level = targetLevel;
                targetLevelWrapper.Level = level;

                return true;
            }
            return false;
        }
        public void Clear(bool replaceWithDefault = true, int defaultItemAmount = 1)
        {
            procedureContents.Clear();
            if(replaceWithDefault)
            {
                Fill(0, defaultItemAmount);
            }
        }
        protected void Fill(int start, int itemAmount)
        {
            for (int i = start; i < itemAmount; i++)
            {
                // Existing keys are kept and only missing keys from start to itemAmount minus 1
                // are added, so itemAmount acts as an end key, not a count.
                if (!procedureContents.ContainsKey(i))
                    procedureContents.Add(i, GetBaseContent(i));
            }
        }
    }
}
