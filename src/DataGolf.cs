/*
 * Reads comma-separated golf swing measurements (head speed, ball speed, estimated distance, meet
 * rate, club) into DataTable rows and summarises them per club. The constructor sets the file-name
 * patterns, copies the header names into mrdHeader and builds the columns of dt through
 * InitDataTable. FileToTable turns one file into a new table. FillTable recomputes DateId and
 * ClubNo on rows already held in dt. GetMaxMinAve_ByClub filters dt by club name and returns one
 * summary row per club.
 */
using System;
using System.IO;
using System.Data;

namespace MstRecord
{
	/// <summary>
	/// DataGolf.
	/// </summary>
	public class DataGolf : DataMst
	{
		private const string DATA_FILENAME_ = "mstrgl.mst";
		private const string MST1_FILENAME_ = "mst1gl??.m1d";
		private string[] mrdHeader_ = {
									"ヘッドスピード","ボールスピード","推定飛距離","ミート率","クラブ"};

		/// <summary>
		/// Club names used as the filter values for per-club statistics; they match the names
		/// FileToTable stores, which come from GolfClubA.
		/// </summary>
		public string[] GolfClub = {
									"W1","W3","W5","I3","I4","I5","I6","I7","I8","I9","W","U1","U2","U3"};
		/// <summary>
		/// GolfClubA and GolfClubB must stay index-aligned, because GetClubNo returns one index for
		/// either spelling and rows store the GolfClubA name.
		/// </summary>
		public string[] GolfClubA = {
									"W1","W3","W5","I3","I4","I5","I6","I7","I8","I9","W","U1","U2","U3"};
		public string[] GolfClubB = {
									"1W","3W","5W","3I","4I","5I","6I","7I","8I","9I","W","U1","U2","U3"};

		public string[][] chartHeader = new string[][]{
			new string[]{"Sn","ヘッドスピード","ボールスピード","推定飛距離","ミート率","クラブ", "DateId"},
			new string[]{"連　番","ヘッドスピード","ボールスピード","推定飛距離","ミート率","クラブ",  "       日 付  [No.]       " }
		};
		public string[] chartFormat = {"","0.0","0.0",	"0",  "0.00",	"", "",""};

		public DataGolf()
		{
			DATA_FILENAME = DATA_FILENAME_;
			MST1_FILENAME = MST1_FILENAME_;

			foreach (string s in mrdHeader_) {
				mrdHeader.Add(s);
			}
			// DataTableの項目を定義する
			InitDataTable(ref dt);
		}
		/// <summary>
		/// DataTableの項目を定義する
		/// </summary>
		/// <param name="dt">Dt.</param>
		public override void InitDataTable(ref DataTable dt)
		{
			base.InitDataTable(ref dt);
			dt.TableName = "Golf";
			dt.Columns.Add("ヘッドスピード", typeof(float));
			dt.Columns.Add("ボールスピード", typeof(float));
			dt.Columns.Add("推定飛距離", typeof(float));
			dt.Columns.Add("ミート率", typeof(float));
			dt.Columns.Add("クラブ", typeof(string));
			// ClubNo holds the GolfClubA index of the club, or -1 when FillTable meets an unknown
			// club name.
			dt.Columns.Add("ClubNo", typeof(int));
		}


		public override DataTable FileToTable(string filename, DateTime date, int dateNo)
		{
			DataTable table = new DataTable();
			InitDataTable(ref table);
			string line;
			DataUtil util = new DataUtil();

			// ファイル名から、データNo.を求める（例：　AAA123.mst → 123）
			int fileNo = util.GetFileNameToFileNo(filename);

			using (StreamReader sr = new StreamReader(filename, System.Text.Encoding.Default)) {
				// lineNum counts every physical line, including skipped ones, so it stays the
				// 1-based line position in the file.
				int lineNum = 0;
				// No grows only for lines whose first four fields parse. A line rejected for its
				// club still uses up a number, so the stored No values can have gaps.
				int No = 0;
				while( (line = sr.ReadLine()) != null) { // 1行ずつ読み込む
					lineNum++;

					float head, ball, dist, meet;
					string club;
					string[] sVal = line.Split(',');
					if (sVal.Length>=5 && 	// 項目数が５以上かつ、１～４番目の要素がfloatのとき、但し、正常なデータと確定していない
						float.TryParse( sVal[0], out head) &&
						float.TryParse( sVal[1], out ball) &&
						float.TryParse( sVal[2], out dist) &&
						float.TryParse( sVal[3], out meet)
					    ) {
						// The club field is trimmed, so " 3W" matches. Fields after the fifth are
						// ignored.
						club = sVal[4].Trim();
						No++;

						// 得られたデータラインに対していくつかのチェックを行う
						bool invalid = false;

						// クラブチェック
						int clubNo = GetClubNo(club);
						if (clubNo < 0) {
							invalid = true;
						}

						if (!invalid) {
							DataRow row = table.NewRow();
							row["File"] = filename;
							row["LineNum"] = lineNum;
							row["DateId"] = util.MakeDateId(date, dateNo, fileNo, No);
							row["Date"] = date; // 行見出し
							row["DateNo"] = dateNo; // 行見出し
							row["FileNo"] = fileNo; // 行見出し
							row["No"] = No;  // 行見出し

							// 実データ
							row["ヘッドスピード"] = head;
							row["ボールスピード"] = ball;
							row["推定飛距離"] = dist;
							row["ミート率"] = meet;
							// The name is normalised to the GolfClubA spelling. For example, "3W"
							// matches GolfClubB[1], so clubNo is 1 and "W3" is stored.
							row["クラブ"] = GolfClubA[clubNo];
							row["ClubNo"] = clubNo;

							table.Rows.Add(row);
						}
					}
				}
			}

			return table;
		}

		public override void FillTable()
		{
			foreach(DataRow row in dt.Rows){
				DateTime date = (DateTime)row["Date"];
				int dateNo = (int)row["DateNo"];
				int fileNo = (int)row["FileNo"];
				int No = (int)row["No"];
				float head = (float)row["ヘッドスピード"];
				float ball = (float)row["ボールスピード"];
				float dist = (float)row["推定飛距離"];
				float meet = (float)row["ミート率"];
				string club = (string)row["クラブ"];

				int clubNo = GetClubNo(club);

				DataUtil util = new DataUtil();
				// The DateId is rebuilt from the row's own Date, DateNo, FileNo and No values, in
				// the same way FileToTable builds it.
				row["DateId"] = util.MakeDateId(date, dateNo, fileNo, No);

				row["ClubNo"] = clubNo;
			}
		}


		/// <summary>
		/// 入力クラブ値から、GolfClubAのインデックスにあたる値を返す。
		/// 正常値は、GolfClubA または GolfClubB に含まれる値のみ。該当しないときは -1 を返す。
		/// </summary>
		/// <returns>The club no.</returns>
		/// <param name="club">入力クラブ値</param>
		public int GetClubNo(string club)
		{
			int clubNo;
			// This is a linear search over both spelling tables. The search is case-sensitive and
			// uses exact matching.
			for (clubNo = 0; clubNo < GolfClubA.Length; clubNo++) {
				if (club == GolfClubA[clubNo] || club == GolfClubB[clubNo]) {
					break;
				}
			}
			// If nothing matched, the loop ends with clubNo equal to the length (14), and that
			// value is turned into -1.
			if (clubNo == GolfClubA.Length) {
				clubNo = -1;
			}
			return clubNo;
		}


		/// <summary>
		/// クラブごとの最大／最小／平均を求める
		/// 戻り値：クラブごとに、各項目の最大／最小／平均が入ったデータテーブル
		/// </summary>
		/// <returns>The max min ave. by club.</returns>
		/// <param name="colName">Col name.</param>
		public DataTable GetMaxMinAve_ByClub(string colName)
		{
			DataTable dt_ = new DataTable();
			dt_.TableName = "GetMaxMinAve_ByClub";
			dt_.Columns.Add("クラブ", typeof(string));
			dt_.Columns.Add("最大", typeof(float));
			dt_.Columns.Add("最小", typeof(float));
			dt_.Columns.Add("平均", typeof(float));

			// With an empty column name, the result is a table with columns but no rows.
			if (colName != "") {
				foreach (string club in GolfClub) {
					DataView view = new DataView(dt);
					view.RowFilter = "クラブ ='" + club + "'";  //絞込み(フィルター)
					DataTable dtClub = view.ToTable();

					float val = 0;
					float max = float.MinValue;
					float min = float.MaxValue;
					float sum = 0;
					int cnt = 0;

					for (int No = 0; No < dtClub.Rows.Count; No++) {
						val = (float)dtClub.Rows[No][colName];

						// Zero values are left out of max, min and average, so rows without a
						// value do not pull the statistics down.
						if (val != 0) {
							max = max > val ? max : val;
							min = min < val ? min : val;
							sum = sum + val;
							cnt++;
						}
					}
					DataRow row = dt_.NewRow();
					row["クラブ"] = club;
					// A club with no nonzero values keeps the sentinel extremes. These are
					// reported as 0, as is the average when the sum is 0.
					row["最大"] = max == float.MinValue ? 0 : max;
					row["最小"] = min == float.MaxValue ? 0 : min;
					row["平均"] = sum == 0 ? 0 : sum / cnt;
					dt_.Rows.Add(row);
				}
			}
			return dt_;
		}

	}
}
