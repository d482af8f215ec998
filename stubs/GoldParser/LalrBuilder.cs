// Stand-in for the GOLD parser engine (com.calitha.goldparser, not served here): builds the LALR(1) tables from the
// grammar's rules (LR(1) item sets whose cores are merged as they are found; a grammar with conflicts is refused).
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.calitha.goldparser
{
    internal static class LalrBuilder
    {
        /// <summary>
        /// This stub builds the LALR tables itself from the rules and throws on conflicts; the GOLD
        /// engine builds no tables and reads the states already stored in a compiled grammar table
        /// file.
        /// </summary>
        public static void Build(CGTReader g)
        {
            var rules = g.Rules;
            int accept = rules.Count; // index of the added rule S' ::= Start
            Func<int, Symbol[]> rhs = r => r == accept ? new[] { g.Start } : rules[r].Rhs;
            var byLhs = rules.Select((r, i) => new { r, i }).ToLookup(x => x.r.Lhs.Id, x => x.i);

            // Nullable and FIRST sets of the nonterminals.
            var nullable = new HashSet<int>();
            var first = g.Symbols.Values.Where(s => s.Type == SymbolType.Nonterminal).ToDictionary(s => s.Id, s => new HashSet<int>());
            for (bool changed = true; changed;)
            {
                changed = false;
                foreach (var r in rules)
                {
                    var f = first[r.Lhs.Id];
                    bool allNull = true;
                    foreach (var s in r.Rhs)
                    {
                        if (s.Type == SymbolType.Nonterminal) { foreach (var t in first[s.Id]) changed |= f.Add(t); if (!nullable.Contains(s.Id)) { allNull = false; break; } }
                        else { changed |= f.Add(s.Id); allNull = false; break; }
                    }
                    if (allNull) changed |= nullable.Add(r.Lhs.Id);
                }
            }

            var kernels = new List<Dictionary<long, HashSet<int>>>();
            var byCore = new Dictionary<string, int>();
            var trans = new List<Dictionary<int, int>>();
            var queue = new Queue<int>();
            var startKernel = new Dictionary<long, HashSet<int>> { { Key(accept, 0), new HashSet<int> { g.Eof.Id } } };
            kernels.Add(startKernel); trans.Add(new Dictionary<int, int>()); byCore.Add(Core(startKernel), 0); queue.Enqueue(0);
            var queued = new HashSet<int> { 0 };

            Func<Dictionary<long, HashSet<int>>, Dictionary<long, HashSet<int>>> closure = kernel =>
            {
                var items = kernel.ToDictionary(k => k.Key, k => new HashSet<int>(k.Value));
                var work = new Queue<long>(items.Keys);
                while (work.Count > 0)
                {
                    long it = work.Dequeue();
                    int r = (int)(it >> 16), dot = (int)(it & 0xFFFF);
                    var body = rhs(r);
                    if (dot >= body.Length || body[dot].Type != SymbolType.Nonterminal) continue;
                    var la = new HashSet<int>();
                    bool restNull = true;
                    for (int i = dot + 1; i < body.Length && restNull; i++)
                    {
                        if (body[i].Type == SymbolType.Nonterminal) { la.UnionWith(first[body[i].Id]); restNull = nullable.Contains(body[i].Id); }
                        else { la.Add(body[i].Id); restNull = false; }
                    }
                    if (restNull) la.UnionWith(items[it]);
                    foreach (int p in byLhs[body[dot].Id])
                    {
                        long k = Key(p, 0);
                        HashSet<int> set;
                        bool added = !items.TryGetValue(k, out set);
                        if (added) items[k] = set = new HashSet<int>();
                        int before = set.Count; set.UnionWith(la);
                        if (added || set.Count != before) work.Enqueue(k);
                    }
                }
                return items;
            };

            while (queue.Count > 0)
            {
                int s = queue.Dequeue(); queued.Remove(s);
                var items = closure(kernels[s]);
                foreach (var grp in items.Where(i => (int)(i.Key & 0xFFFF) < rhs((int)(i.Key >> 16)).Length)
                                         .GroupBy(i => rhs((int)(i.Key >> 16))[(int)(i.Key & 0xFFFF)].Id))
                {
                    var next = grp.ToDictionary(i => i.Key + 1, i => new HashSet<int>(i.Value));
                    string core = Core(next);
                    int t;
                    if (!byCore.TryGetValue(core, out t))
                    {
                        t = kernels.Count; kernels.Add(next); trans.Add(new Dictionary<int, int>()); byCore.Add(core, t);
                        queue.Enqueue(t); queued.Add(t);
                    }
                    else
                    {
                        bool grew = false;
                        foreach (var kv in next) { int c = kernels[t][kv.Key].Count; kernels[t][kv.Key].UnionWith(kv.Value); grew |= kernels[t][kv.Key].Count != c; }
                        if (grew && queued.Add(t)) queue.Enqueue(t);
                    }
                    trans[s][grp.Key] = t;
                }
            }

            g.Actions = new List<Dictionary<int, int>>();
            g.Gotos = new List<Dictionary<int, int>>();
            var conflicts = new List<string>();
            for (int s = 0; s < kernels.Count; s++)
            {
                var act = new Dictionary<int, int>();
                var go = new Dictionary<int, int>();
                foreach (var kv in trans[s])
                {
                    if (g.Symbols[kv.Key].Type == SymbolType.Nonterminal) go[kv.Key] = kv.Value;
                    else act[kv.Key] = kv.Value + 1;
                }
                foreach (var it in closure(kernels[s]))
                {
                    int r = (int)(it.Key >> 16), dot = (int)(it.Key & 0xFFFF);
                    if (dot < rhs(r).Length) continue;
                    foreach (int la in it.Value)
                    {
                        int a = r == accept ? int.MaxValue : -(r + 1), old;
                        if (act.TryGetValue(la, out old) && old != a)
                            conflicts.Add("state " + s + " on " + g.Symbols[la] + ": " + Describe(g, old) + " / " + Describe(g, a));
                        else act[la] = a;
                    }
                }
                g.Actions.Add(act); g.Gotos.Add(go);
            }
            if (conflicts.Count > 0)
                throw new InvalidOperationException("The grammar is not LALR(1): " + string.Join("; ", conflicts));
        }

        private static long Key(int rule, int dot) => ((long)rule << 16) | (long)dot;

        private static string Core(Dictionary<long, HashSet<int>> kernel) => string.Join(",", kernel.Keys.OrderBy(k => k));

        private static string Describe(CGTReader g, int action) =>
            action == int.MaxValue ? "accept" : action > 0 ? "shift" : "reduce " + g.Rules[-action - 1];
    }
}
