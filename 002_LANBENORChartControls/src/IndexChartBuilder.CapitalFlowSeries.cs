/*
 * Turns a day's list of CapitalAllDDZDesc records into chart points for an index, choosing the
 * formula by comparing indexInfo.IndexName with strings from StringTable.ze. Each branch walks
 * descs in order and builds one StockItem per record, dated with DateAtMinuteOfDay(day, lTime).
 * Most branches make the value cumulative by re-summing every earlier record through descs.Take,
 * and store the step from the previous point in ValueChange. Up to three local lists are filled,
 * depending on the branch. At the end each list is inserted at the front of firstItems,
 * secondItems and thirdItems, so the caller's lists gain these points ahead of whatever they
 * already held.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed partial class IndexChartBuilder
{
	/// <summary>
	/// Fills the three output lists in place and returns nothing. descs must be ordered as the
	/// points should appear, since each point's value builds on all records before it. klineItems
	/// is read only by the average-price branch, which needs an entry at index 0 when the first
	/// record has no volume. If descs is empty or no name matches, nothing is added to any output
	/// list.
	/// </summary>
	private static void BuildCapitalFlowSeries(IndexInfo indexInfo, List<CapitalAllDDZDesc> descs, DateTime day, float floatShares, List<StockItem> firstItems, List<StockItem> secondItems, List<StockItem> thirdItems, List<StockItem> klineItems)
	{
		// Local buffers, so points are built in order and then spliced into the outputs with one
		// call each. Branches that fill only list leave secondList and thirdList empty, and
		// inserting an empty range changes nothing.
		List<StockItem> list = new List<StockItem>();
		List<StockItem> secondList = new List<StockItem>();
		List<StockItem> thirdList = new List<StockItem>();
		StockItem stockItem = null;
		// Loop counters are declared once and each branch uses its own; index is reused by two
		// branches that never both run.
		int i = 0;
		int j = 0;
		int k = 0;
		int row = 0;
		int m = 0;
		int n = 0;
		int index = 0;
		// Net volume of the Super and Big ZD and BD fields, divided by float shares times 100 and
		// accumulated over the day.
		if (indexInfo.IndexName == StringTable.ze(-1454825674))
		{
			for (m = 0; m < descs.Count; m++)
			{
				if (m == 0)
				{
					StockItem first = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[m].lTime),
						ValueChange = 0.0
					};
					// A zero or negative float-share count would make the divisor non-positive, so
					// the point is set to 0 instead of dividing.
					if (floatShares * 100f <= 0f)
					{
						first.Value = 0.0;
					}
					else
					{
						// Example: in-volumes summing to 8000 and out-volumes to 3000 with
						// floatShares 10 give (8000 − 3000) / 1000 = 5.
						first.Value = (double)((descs[m].lSuperInZDVol + descs[m].lBigInZDVol + descs[m].lSuperInBDVol + descs[m].lBigInBDVol - descs[m].lSuperOutZDVol - descs[m].lBigOutZDVol - descs[m].lSuperOutBDVol - descs[m].lBigOutBDVol) / (floatShares * 100f));
					}
					list.Add(first);
				}
				else
				{
					StockItem current = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[m].lTime)
					};
					if (floatShares * 100f <= 0f)
					{
						current.Value = 0.0;
					}
					else
					{
						// Every earlier record is summed again for each point, so the value is the
						// running total from the first record through m and does not depend on
						// values already stored in list.
						List<CapitalAllDDZDesc> previous = descs.Take(m).ToList<CapitalAllDDZDesc>();
						double inSum = previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperInZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigInZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperInBDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigInBDVol);
						double outSum = (double)(previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperOutZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigOutZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperOutBDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigOutBDVol));
						// The current record's net plus the prefix net, divided by the same
						// float-share scale as the first point; for example, a prefix net of 5000
						// and a current net of −1000 with floatShares 10 give 4.
						current.Value = (descs[m].lSuperInZDVol + descs[m].lBigInZDVol + descs[m].lSuperInBDVol + descs[m].lBigInBDVol + inSum - descs[m].lSuperOutZDVol - descs[m].lBigOutZDVol - descs[m].lSuperOutBDVol - descs[m].lBigOutBDVol - outSum) / (floatShares * 100f);
					}
					// Difference from the previous point, which up to rounding equals the current
					// record's own contribution; when floatShares is not positive both values are
					// 0, so the change is 0.
					current.ValueChange = current.Value - list[m - 1].Value;
					list.Add(current);
				}
			}
		}
		else if (indexInfo.IndexName == StringTable.ze(-1454832221))
		{
			for (index = 0; index < descs.Count; index++)
			{
				if (index == 0)
				{
					StockItem item = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[index].lTime),
						Value = (double)(descs[index].fSuperInZDAmt + descs[index].fBigInZDAmt + descs[index].fSuperInBDAmt + descs[index].fBigInBDAmt - descs[index].fSuperOutZDAmt - descs[index].fBigOutZDAmt - descs[index].fSuperOutBDAmt - descs[index].fBigOutBDAmt),
						ValueChange = 0.0
					};
					list.Add(item);
				}
				else
				{
					List<CapitalAllDDZDesc> previous = descs.Take(index).ToList<CapitalAllDDZDesc>();
					StockItem current = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[index].lTime)
					};
					// Prefix in- and out-amount totals over the four in and four out fields; the
					// point is their difference plus the current record's net.
					double inSum = (double)(previous.Sum((CapitalAllDDZDesc a) => a.fSuperInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fSuperInBDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInBDAmt));
					double outSum = (double)(previous.Sum((CapitalAllDDZDesc a) => a.fSuperOutZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigOutZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fSuperOutBDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigOutBDAmt));
					current.Value = (descs[index].fSuperInZDAmt + descs[index].fBigInZDAmt + descs[index].fSuperInBDAmt + descs[index].fBigInBDAmt + inSum - descs[index].fSuperOutZDAmt - descs[index].fBigOutZDAmt - descs[index].fSuperOutBDAmt - descs[index].fBigOutBDAmt - outSum);
					current.ValueChange = current.Value - list[index - 1].Value;
					list.Add(current);
				}
			}
		}
		else if (indexInfo.IndexName == StringTable.ze(-1454825685))
		{
			for (i = 0; i < descs.Count; i++)
			{
				if (i == 0)
				{
					stockItem = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[i].lTime)
					};
					// The denominator sums all sixteen trade-count fields of the first record;
					// when it is 0 the point is 0 rather than a division by zero.
					double value = descs[i].lSuperOutZDTradNum + descs[i].lBigOutZDTradNum + descs[i].lSuperOutBDTradNum + descs[i].lBigOutBDTradNum + descs[i].lSuperInZDTradNum + descs[i].lBigInZDTradNum + descs[i].lSuperInBDTradNum + descs[i].lBigInBDTradNum;
					value += descs[i].lMidInZDTradNum + descs[i].lMidOutZDTradNum + descs[i].lSmallInZDTradNum + descs[i].lSmallOutZDTradNum;
					value += descs[i].lMidInBDTradNum + descs[i].lMidOutBDTradNum + descs[i].lSmallInBDTradNum + descs[i].lSmallOutBDTradNum;
					// Example: out counts summing to 30, in counts to 10 and all trade counts to
					// 100 give (30 − 10) / 100 × 100 = 20.
					stockItem.Value = ((value == 0.0) ? 0.0 : (descs[i].lSuperOutZDTradNum + descs[i].lBigOutZDTradNum + descs[i].lSuperOutBDTradNum + descs[i].lBigOutBDTradNum - descs[i].lSuperInZDTradNum - descs[i].lBigInZDTradNum - descs[i].lSuperInBDTradNum - descs[i].lBigInBDTradNum) / value * 100.0);
					stockItem.ValueChange = 0.0;
					list.Add(stockItem);
				}
				else
				{
					List<CapitalAllDDZDesc> previous = descs.Take(i).ToList<CapitalAllDDZDesc>();
					double previousIn = (double)(previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperInZDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigInZDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperInBDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigInBDTradNum));
					double previousOut = (double)(previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperOutZDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigOutZDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperOutBDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigOutBDTradNum));
					double currentIn = (double)(descs[i].lSuperInZDTradNum + descs[i].lBigInZDTradNum + descs[i].lSuperInBDTradNum + descs[i].lBigInBDTradNum);
					double currentOut = (double)(descs[i].lSuperOutZDTradNum + descs[i].lBigOutZDTradNum + descs[i].lSuperOutBDTradNum + descs[i].lBigOutBDTradNum);
					// Super and Big in and out counts for the prefix and the current record form
					// the first part of the denominator; Mid and Small counts are added below so
					// the divisor matches the first-point formula.
					double total = currentOut + previousOut + currentIn + previousIn;
					double restTotal = (double)(previous.Sum((CapitalAllDDZDesc a) => (long)a.lMidInZDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lMidOutZDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSmallInZDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSmallOutZDTradNum));
					restTotal += (double)(previous.Sum((CapitalAllDDZDesc a) => (long)a.lMidInBDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lMidOutBDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSmallInBDTradNum) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSmallOutBDTradNum));
					restTotal += (double)(descs[i].lMidInZDTradNum + descs[i].lMidOutZDTradNum + descs[i].lSmallInZDTradNum + descs[i].lSmallOutZDTradNum);
					restTotal += (double)(descs[i].lMidInBDTradNum + descs[i].lMidOutBDTradNum + descs[i].lSmallInBDTradNum + descs[i].lSmallOutBDTradNum);
					total += restTotal;
					StockItem current = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[i].lTime)
					};
					// The numerator covers only the Super and Big fields, so the value stays
					// between −100 and 100 when all counts are non-negative.
					current.Value = ((total == 0.0) ? 0.0 : (currentOut + previousOut - currentIn - previousIn) / total * 100.0);
					current.ValueChange = current.Value - list[i - 1].Value;
					list.Add(current);
				}
			}
		}
		else if (indexInfo.IndexName == StringTable.ze(-1454825508))
		{
			for (n = 0; n < descs.Count; n++)
			{
				if (n == 0)
				{
					StockItem first = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[n].lTime)
					};
					// Example: ZD in of 3E+08 and ZD out of 1E+08 give 2 on list; the BD fields
					// only change the secondList value.
					first.Value = (double)(descs[n].fSuperInZDAmt + descs[n].fBigInZDAmt - descs[n].fSuperOutZDAmt - descs[n].fBigOutZDAmt) / 1E+08;
					first.ValueChange = 0.0;
					list.Add(first);
					StockItem firstTotal = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[n].lTime)
					};
					firstTotal.Value = (double)(descs[n].fSuperInZDAmt + descs[n].fBigInZDAmt + descs[n].fSuperInBDAmt + descs[n].fBigInBDAmt - descs[n].fSuperOutZDAmt - descs[n].fBigOutZDAmt - descs[n].fSuperOutBDAmt - descs[n].fBigOutBDAmt) / 1E+08;
					firstTotal.ValueChange = 0.0;
					secondList.Add(firstTotal);
				}
				else
				{
					List<CapitalAllDDZDesc> previous = descs.Take(n).ToList<CapitalAllDDZDesc>();
					double inSum = previous.Sum((CapitalAllDDZDesc a) => a.fSuperInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInZDAmt);
					double outSum = previous.Sum((CapitalAllDDZDesc a) => a.fSuperOutZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigOutZDAmt);
					StockItem current = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[n].lTime)
					};
					current.Value = (double)(descs[n].fSuperInZDAmt + descs[n].fBigInZDAmt + inSum - descs[n].fSuperOutZDAmt - descs[n].fBigOutZDAmt - outSum) / 1E+08;
					current.ValueChange = current.Value - list[n - 1].Value;
					list.Add(current);
					StockItem currentTotal = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[n].lTime)
					};
					double totalInSum = previous.Sum((CapitalAllDDZDesc a) => a.fSuperInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fSuperInBDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInBDAmt);
					double totalOutSum = previous.Sum((CapitalAllDDZDesc a) => a.fSuperOutZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigOutZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fSuperOutBDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigOutBDAmt);
					currentTotal.Value = (double)(descs[n].fSuperInZDAmt + descs[n].fBigInZDAmt + descs[n].fSuperInBDAmt + descs[n].fBigInBDAmt + totalInSum - descs[n].fSuperOutZDAmt - descs[n].fBigOutZDAmt - descs[n].fSuperOutBDAmt - descs[n].fBigOutBDAmt - totalOutSum) / 1E+08;
					// secondList keeps its own previous value, so its ValueChange is independent
					// of list's.
					currentTotal.ValueChange = currentTotal.Value - secondList[n - 1].Value;
					secondList.Add(currentTotal);
				}
			}
		}
		else if (indexInfo.IndexName.ToUpper() == StringTable.ze(-1454825487) || indexInfo.IndexName.ToUpper() == StringTable.ze(-1454825500))
		{
			for (j = 0; j < descs.Count; j++)
			{
				if (j == 0)
				{
					StockItem first = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[j].lTime)
					};
					// The first name divides by 10000 and the other by 100000000; the cast to
					// double comes before the division, so fractions are kept.
					if (indexInfo.IndexName.ToUpper() == StringTable.ze(-1454825487))
					{
						first.Value = (double)(descs[j].lSuperInZDVol + descs[j].lBigInZDVol + descs[j].lSuperInBDVol + descs[j].lBigInBDVol - descs[j].lSuperOutZDVol - descs[j].lBigOutZDVol - descs[j].lSuperOutBDVol - descs[j].lBigOutBDVol) / 10000;
					}
					else
					{
						first.Value = (double)(descs[j].lSuperInZDVol + descs[j].lBigInZDVol + descs[j].lSuperInBDVol + descs[j].lBigInBDVol - descs[j].lSuperOutZDVol - descs[j].lBigOutZDVol - descs[j].lSuperOutBDVol - descs[j].lBigOutBDVol) / 100000000;
					}
					first.ValueChange = 0.0;
					list.Add(first);
				}
				else
				{
					List<CapitalAllDDZDesc> previous = descs.Take(j).ToList<CapitalAllDDZDesc>();
					double inSum = previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperInZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigInZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperInBDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigInBDVol);
					double outSum = (double)(previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperOutZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigOutZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperOutBDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigOutBDVol));
					StockItem current = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[j].lTime)
					};
					// The same name test is repeated for each point to pick the divisor, so the
					// whole series uses one scale.
					if (indexInfo.IndexName.ToUpper() == StringTable.ze(-1454825487))
					{
						current.Value = (double)(descs[j].lSuperInZDVol + descs[j].lBigInZDVol + descs[j].lSuperInBDVol + descs[j].lBigInBDVol + inSum - descs[j].lSuperOutZDVol - descs[j].lBigOutZDVol - descs[j].lSuperOutBDVol - descs[j].lBigOutBDVol - outSum) / 10000;
					}
					else
					{
						current.Value = (double)(descs[j].lSuperInZDVol + descs[j].lBigInZDVol + descs[j].lSuperInBDVol + descs[j].lBigInBDVol + inSum - descs[j].lSuperOutZDVol - descs[j].lBigOutZDVol - descs[j].lSuperOutBDVol - descs[j].lBigOutBDVol - outSum) / 100000000;
					}
					current.ValueChange = current.Value - list[j - 1].Value;
					list.Add(current);
				}
			}
		}
		else if (indexInfo.IndexName == StringTable.ze(-1454832594))
		{
			for (index = 0; index < descs.Count; index++)
			{
				StockItem item = new StockItem
				{
					Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[index].lTime),
					Value = (double)((descs[index].lSuperInZDVol + descs[index].lBigInZDVol - descs[index].lSuperOutZDVol - descs[index].lBigOutZDVol) / 100L)
				};
				list.Add(item);
			}
		}
		else if (indexInfo.IndexName == StringTable.ze(-1454825573))
		{
			for (k = 0; k < descs.Count; k++)
			{
				if (k == 0)
				{
					StockItem first = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[k].lTime)
					};
					double volume = descs[k].lSuperInZDVol + descs[k].lBigInZDVol;
					// With no volume yet, the first point falls back to the first kline's Close,
					// so klineItems must not be empty in that case.
					first.Value = ((volume == 0.0) ? klineItems[k].Close : ((descs[k].fSuperInZDAmt + descs[k].fBigInZDAmt) / volume));
					list.Add(first);
				}
				else
				{
					List<CapitalAllDDZDesc> previous = descs.Take(k).ToList<CapitalAllDDZDesc>();
					double previousVolume = previous.Sum((CapitalAllDDZDesc a) => (long)a.lSuperInZDVol) + previous.Sum((CapitalAllDDZDesc a) => (long)a.lBigInZDVol);
					double previousAmount = (double)(previous.Sum((CapitalAllDDZDesc a) => a.fSuperInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInZDAmt));
					double currentVolume = descs[k].lSuperInZDVol + descs[k].lBigInZDVol;
					double currentAmount = descs[k].fSuperInZDAmt + descs[k].fBigInZDAmt;
					double totalVolume = previousVolume + currentVolume;
					StockItem item = new StockItem
					{
						Date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[k].lTime),
						Value = ((totalVolume == 0.0) ? list[k - 1].Value : ((previousAmount + currentAmount) / totalVolume))
					};
					list.Add(item);
				}
			}
		}
		else if (indexInfo.IndexName == StringTable.ze(-1454831020))
		{
			for (row = 0; row < descs.Count; row++)
			{
				if (row == 0)
				{
					// The date is computed once and reused, so all three series line up point for
					// point.
					DateTime date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[row].lTime);
					StockItem inItem = new StockItem
					{
						Date = date,
						Value = (double)(descs[row].fSuperInZDAmt + descs[row].fBigInZDAmt),
						ValueChange = 0.0
					};
					list.Add(inItem);
					StockItem outItem = new StockItem
					{
						Date = date,
						Value = (double)(descs[row].fSuperOutZDAmt + descs[row].fBigOutZDAmt),
						ValueChange = 0.0
					};
					secondList.Add(outItem);
					StockItem netItem = new StockItem
					{
						Date = date,
						Value = (double)(descs[row].fSuperInZDAmt + descs[row].fBigInZDAmt + descs[row].fSuperInBDAmt + descs[row].fBigInBDAmt - descs[row].fSuperOutZDAmt - descs[row].fBigOutZDAmt - descs[row].fSuperOutBDAmt - descs[row].fBigOutBDAmt),
						ValueChange = 0.0
					};
					thirdList.Add(netItem);
				}
				else
				{
					List<CapitalAllDDZDesc> previous = descs.Take(row).ToList<CapitalAllDDZDesc>();
					DateTime date = IndexChartBuilder.DateAtMinuteOfDay(day, (int)descs[row].lTime);
					double previousIn = previous.Sum((CapitalAllDDZDesc a) => a.fSuperInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInZDAmt);
					double previousOut = previous.Sum((CapitalAllDDZDesc a) => a.fSuperOutZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigOutZDAmt);
					StockItem inItem = new StockItem
					{
						Date = date,
						Value = descs[row].fSuperInZDAmt + descs[row].fBigInZDAmt + previousIn
					};
					inItem.ValueChange = inItem.Value - list[row - 1].Value;
					list.Add(inItem);
					StockItem outItem = new StockItem
					{
						Date = date,
						Value = descs[row].fSuperOutZDAmt + descs[row].fBigOutZDAmt + previousOut
					};
					outItem.ValueChange = outItem.Value - secondList[row - 1].Value;
					secondList.Add(outItem);
					// These prefix sums repeat the ZD totals from above and add the BD fields,
					// giving the net over all eight fields for thirdList.
					double previousRestIn = previous.Sum((CapitalAllDDZDesc a) => a.fSuperInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fSuperInBDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigInBDAmt);
					double previousRestOut = previous.Sum((CapitalAllDDZDesc a) => a.fSuperOutZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigOutZDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fSuperOutBDAmt) + previous.Sum((CapitalAllDDZDesc a) => a.fBigOutBDAmt);
					double previousNet = previousRestIn - previousRestOut;
					StockItem netItem = new StockItem
					{
						Date = date,
						Value = previousNet + descs[row].fSuperInZDAmt + descs[row].fBigInZDAmt + descs[row].fSuperInBDAmt + descs[row].fBigInBDAmt - descs[row].fSuperOutZDAmt - descs[row].fBigOutZDAmt - descs[row].fSuperOutBDAmt - descs[row].fBigOutBDAmt
					};
					// Each of the three series takes its change from its own previous point.
					netItem.ValueChange = netItem.Value - thirdList[row - 1].Value;
					thirdList.Add(netItem);
				}
			}
		}
		// InsertRange at 0 places these points before any existing entries, in descs order. If
		// this method runs twice for different days, the later call's points end up first.
		firstItems.InsertRange(0, list);
		secondItems.InsertRange(0, secondList);
		thirdItems.InsertRange(0, thirdList);
	}
}
