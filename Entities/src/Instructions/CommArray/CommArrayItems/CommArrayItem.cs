/*
 * Turns one configured device parameter into numbered entries for the device by asking a resolver,
 * chosen by the constructor, for a value and packing it into CommArrayEntry records. Each record
 * carries Id as lo1 and Id2 as hi1. Resolve sends loop resolvers down the list path and everything
 * else down the single path. The single path handles a two-part ushort tuple, a bool, a list, or
 * any value that converts to ushort. Anything it cannot convert yields an empty list, never an
 * exception. The two public flags change numbering and loop resolution, so set them before calling
 * Resolve.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayResolvers;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayItems
{
    public class CommArrayItem
    {
        public CommArrayID Id { get; }

        public int Id2 { get; }
        /// <summary>
        /// When true, a loop resolver is resolved with ResolveStepAsLevel and the level passed to
        /// Resolve is ignored; for non-loop resolvers this flag has no effect.
        /// </summary>
        public bool UseLoopIndexAsLevelForResolving = false;
        /// <summary>
        /// When true, list results restart hi1 at Id2 after every FindExpressionCount items: with
        /// Id2 3 and a count of 2, four values get hi1 3, 4, 3, 4 instead of 3, 4, 5, 6.
        /// </summary>
        public bool ResetID2 = false;

        /// <summary>
        /// Set by every public constructor; the private one only runs through them, so it is null
        /// only if a caller passes a null resolver.
        /// </summary>
        private readonly ICommArrayResolver _resolver;

        private CommArrayItem(CommArrayID id, int id2)
        {
            Id = id;
            Id2 = id2;
        }

        public CommArrayItem(CommArrayID id, int id2, CommArrayResolver resolver)
            : this(id, id2)
        {
            _resolver = resolver;
        }

        public CommArrayItem(CommArrayID id, int id2, ICommArrayExpression commArrayExpression)
            : this(id, id2)
        {
            _resolver = new CommArrayResolver(commArrayExpression);
        }

        public CommArrayItem(CommArrayID id, int id2, CommArrayCondition commArrayCondition,
            ICommArrayExpression commArrayExpression)
            : this(id, id2)
        {
            _resolver = new CommArrayConditionResolver(commArrayCondition, commArrayExpression);
        }

        public CommArrayItem(CommArrayID id, int id2, CommArrayCondition commArrayCondition,
            SingleCommArrayResolver trueCommArrayResolver, SingleCommArrayResolver falseCommArrayResolver)
            : this(id, id2)
        {
            _resolver = new CommArrayConditionResolver(commArrayCondition, trueCommArrayResolver,
                falseCommArrayResolver);
        }

        public CommArrayItem(CommArrayID id, int id2, List<CommArrayResolver> expressionList,
            CommArrayIntValue iterations)
            : this(id, id2)
        {
            _resolver = new CommArrayLoopResolver(expressionList, iterations);
        }

        public List<CommArrayEntry> Resolve(Procedure procedure)
        {
            return Resolve(procedure, 1);
        }

        public List<CommArrayEntry> Resolve(Procedure procedure, int level)
        {
            // The public overload starts at level 1; this check is the only place the two
            // resolution paths are chosen.
            return _resolver is CommArrayLoopResolver ? ResolveList(procedure, level) : ResolveSingle(procedure, level);
        }

        private List<CommArrayEntry> ResolveList(Procedure procedure, int level)
        {
            if (_resolver is CommArrayLoopResolver loopResolver)
            {
                var result = UseLoopIndexAsLevelForResolving
                    ? loopResolver.ResolveStepAsLevel(procedure)
                    : _resolver.Resolve(procedure, level);

                // A non-list result or an empty list from the loop resolver produces no entries
                // rather than an error.
                if (result is List<object> resultList && resultList.Count > 0)
                {
                    return ResolveListInternal(resultList);
                }
            }

            return new List<CommArrayEntry>();
        }

        private List<CommArrayEntry> ResolveSingle(Procedure procedure, int level)
        {
            // Resolved as dynamic so the branches below can test the runtime type; a null resolver
            // or a null result both fall through to an empty list.
            dynamic value = _resolver?.Resolve(procedure, level);

            if (value == null)
            {
                return new List<CommArrayEntry>();
            }

            // A tuple is split into two entries sharing the same hi1: Item1 goes out first under
            // CID_FloatPart, then Item2 under this item's own Id.
            if (value is Tuple<ushort, ushort> tuple)
            {
                var enties = new List<CommArrayEntry>(2);
                // SetCount makes the list two elements long so the span below can fill the slots
                // in place without Add.
                CollectionsMarshal.SetCount(enties, 2);
                var entriesSpan = CollectionsMarshal.AsSpan(enties);
                
                entriesSpan[0] = new CommArrayEntry
                {
                    lo1 = CommArrayID.CID_FloatPart,
                    hi1 = (byte)Id2,
                    Value = tuple.Item1
                };
                entriesSpan[1] = new CommArrayEntry
                {
                    lo1 = Id,
                    hi1 = (byte)Id2,
                    Value = tuple.Item2
                };
                return enties;
            }

            // Booleans are sent as 1 for true and 0 for false.
            if (value is bool b)
            {
                var enties = new List<CommArrayEntry>(1);
                CollectionsMarshal.SetCount(enties, 1);
                var entriesSpan = CollectionsMarshal.AsSpan(enties);
                entriesSpan[0] = new CommArrayEntry
                {
                    lo1 = Id,
                    hi1 = (byte)Id2,
                    Value = (ushort)(b ? 1 : 0)
                };
                return enties;
            }

            if (value is List<object> list)
            {
                return ResolveListInternal(list);
            }

            // The dynamic cast to ushort throws when the runtime type has no conversion, and the
            // catch turns that into an empty list.
            try
            {
                var enties = new List<CommArrayEntry>(1);
                CollectionsMarshal.SetCount(enties, 1);
                var entriesSpan = CollectionsMarshal.AsSpan(enties);
                 entriesSpan[0] = new CommArrayEntry
                {
                    lo1 = Id,
                    hi1 = (byte)Id2,
                    Value = (ushort)value
                };
                return enties;
            }
            catch (Exception)
            {
                return new List<CommArrayEntry>();
            }
        }

        private List<CommArrayEntry> ResolveListInternal(List<object> resultList)
        {
            var entries = new List<CommArrayEntry>();
            var currentId2 = Id2;

            // Group size used only by ResetID2; a null resolver falls back to groups of 1.
            var expressionsInResult = _resolver?.FindExpressionCount() ?? 1;

            for (int i = 0; i < resultList.Count; i++)
            {
                // Null items are skipped without using up an hi1 number, but they still advance i,
                // so they count toward the ResetID2 grouping.
                dynamic item = resultList[i];
                if (item != null)
                {
                    try
                    {
                        // hi1 takes the current number and then advances it, so consecutive values
                        // get consecutive hi1 values starting at Id2.
                        entries.Add(new CommArrayEntry
                        {
                            lo1 = Id,
                            hi1 = (byte)currentId2++,
                            Value = (ushort)item
                        });

                        // The reset check runs only after an entry was added, so a skipped or
                        // failed item at a group boundary leaves numbering running on.
                        if (ResetID2 && (i + 1) % expressionsInResult == 0)
                        {
                            currentId2 = Id2;
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            return entries;
        }
    }
}
