/*
 * Reads and writes INI-style settings files made of "[section]" header lines and "key=value"
 * lines, one section per call, with the section name and its keys taken from a SettingFileSection.
 * Read fills values only for keys the dictionary already holds, taken from the first matching
 * section. Write streams the file into a randomly named file in the same folder, replacing matched
 * keys and appending missing ones. It then deletes the original and moves the new file into its
 * place, or creates a new file when none exists. Both map exceptions to SettingFileResult codes,
 * which ShowErrorMessage turns into an error dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GarriNix.StickAnalyzerForCan.Setting {
	/// <summary>設定ファイルアクセスクラス</summary>
	static class SettingFileAccessor {
		/// <summary>グループ名定義</summary>
		private static readonly String GROUP_SECTION_NAME = "section";
		/// <summary>グループキー定義</summary>
		private static readonly String GROUP_SECTION_KEY = "key";
		/// <summary>グループ値定義</summary>
		private static readonly String GROUP_SECTION_VALUE = "value";
		/// <summary>セクション名文字列出力形式定義</summary>
		private static readonly String SECTION_NAME_WRITE_FORMAT = "[{0}]";
		/// <summary>キー名と値文字列出力形式定義</summary>
		private static readonly String SECTION_VALUE_WRITE_FORMAT = "{0}={1}";
		/// <summary>キー名と値パターン文字列</summary>
		private static readonly String KEY_AND_VALUE_REGEX_FORMAT = "(?<key>.*{0}.*)=(?<value>.*)";

		/// <summary>カテゴリ取得用の正規表現</summary>
		private static readonly Regex SECTION_NAME_REGEX = new Regex(@"^\[(?<section>.*)\]$");

		/// <summary>エラーメッセージを表示します。</summary>
		/// <param name="value">エラー内容</param>
		/// <param name="isRead">読込エラーの場合はtrue</param>
		public static void ShowErrorMessage(SettingFileResult value, bool isRead) {
			String title = String.Empty;
			String message = String.Empty;
			// エラータイトル
			if(isRead) {
				title = Resources.StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle;
			} else {
				title = Resources.StickAnalyzerForCanMessageResources.SettingFileWriteErrorTitle;
			}
			// エラーメッセージ
			if(value == SettingFileResult.FileNothingError) {
				message = Resources.StickAnalyzerForCanMessageResources.SettingFileNothingError;
			} else if(value == SettingFileResult.FilePathTooLongError) {
				message = Resources.StickAnalyzerForCanMessageResources.SettingFilePathToolLongError;
			} else if(value == SettingFileResult.FileUnauthorizedAccessError) {
				message = Resources.StickAnalyzerForCanMessageResources.SettingFileUnauthorizedAccessError;
			} else {
				message = Resources.StickAnalyzerForCanMessageResources.SettingFileIOError;
			}
			// メッセージボックス表示
			MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>設定ファイルを読み込みます。</summary>
		/// <param name="filePath">設定ファイルパス</param>
		/// <param name="section">読み込み設定情報</param>
		/// <returns>設定ファイル操作結果</returns>
		public static SettingFileResult Read(String filePath, SettingFileSection section) {
			SettingFileResult result = SettingFileResult.Ok;

			// A missing file returns FileNothingError and leaves the dictionary unchanged.
			if(File.Exists(filePath)) {
				Regex regex = null;
				Match match = Match.Empty;
				String line = String.Empty;

				StreamReader sr = null;
				try {
					sr = new StreamReader(File.Open(filePath, FileMode.Open, FileAccess.Read));
					bool isSection = false;
					while((line = sr.ReadLine()) != null) {
						// セクションかどうか確認する。
						match = SECTION_NAME_REGEX.Match(line);
						if(match.Success) {
							// 既にセクションを確認し終わっている場合は抜ける
							if(isSection) { break; }
							// Names are compared after trimming and are case-sensitive, so "[ Can
							// ]" matches section "Can".
							if(match.Groups[GROUP_SECTION_NAME].Value.Trim() == section.Section.Trim()) {
								isSection = true;
							}

						} else if(isSection) {
							// Keys are tried in dictionary order, and keys in the file that the
							// dictionary lacks are skipped.
							foreach(String key in section.Dictionary.Keys) {
								// キー(値)が存在するかどうか確認する。
								regex = new Regex(String.Format(KEY_AND_VALUE_REGEX_FORMAT, key.Trim()));
								match = regex.Match(line);
								if(match.Success && match.Groups[GROUP_SECTION_KEY].Value.Trim() == key.Trim()) {
									// The value part is stored untrimmed: with key "Baud", the
									// line "Baud = 500" yields " 500". With a second '=', the key
									// part runs to the last one, so "Baud=1=2" matches no key.
									section.Dictionary[key] = match.Groups[GROUP_SECTION_VALUE].Value;
									break;
								}
							}
						}
					}
				} catch(PathTooLongException) {
					result = SettingFileResult.FilePathTooLongError;
				} catch(UnauthorizedAccessException) {
					result = SettingFileResult.FileUnauthorizedAccessError;
				} catch {
					result = SettingFileResult.FileIOError;
				} finally {
					if(sr != null) {
						sr.Close();
						sr.Dispose();
						sr = null;
					}
				}
			} else {
				result = SettingFileResult.FileNothingError;
			}

			return result;
		}
		/// <summary>設定ファイルを出力します。</summary>
		/// <param name="filePath">設定ファイルパス</param>
		/// <param name="section">設定ファイル情報</param>
		/// <returns>設定ファイル操作結果</returns>
		public static SettingFileResult Write(String filePath, SettingFileSection section) {
			StreamReader sr = null;
			StreamWriter sw = null;
			SettingFileResult result = SettingFileResult.Ok;
			try {
				// 対象ファイルの有無
				if(File.Exists(filePath)) {
					Regex regex = null;
					Match match = Match.Empty;
					String line = String.Empty;
					// Path.GetRandomFileName gives a fresh name in the target's folder, so the
					// original is untouched until the final delete and move.
					String tempPath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetRandomFileName());
                    // A copy tracks the keys still to write, so removing written keys leaves the
                    // caller's dictionary intact.
                    Dictionary<String, String> temporaryDictionary = new Dictionary<string,string>(section.Dictionary);
					sr = new StreamReader(File.Open(filePath, FileMode.Open, FileAccess.Read));
					sw = new StreamWriter(File.Open(tempPath, FileMode.OpenOrCreate, FileAccess.ReadWrite));

					bool isSection = false;
					bool isFind = false;
					String key = String.Empty;
					while((line = sr.ReadLine()) != null) {
						// カテゴリ確認
						match = SECTION_NAME_REGEX.Match(line);
						if(match.Success) {
							// 処理カテゴリが最終ではない場合は、残っている情報を新規追加する
							if(isSection) {
								isSection = false;
								if(temporaryDictionary.Count > 0) {
									foreach(String setKey in temporaryDictionary.Keys) {
										sw.WriteLine(SECTION_VALUE_WRITE_FORMAT, setKey, temporaryDictionary[setKey]);
									}
									temporaryDictionary.Clear();
								}
								
							} else if(match.Groups[GROUP_SECTION_NAME].Value.Trim() == section.Section.Trim()) {
								isSection = true;
								isFind = true;
							} 
							sw.WriteLine(line);

						} else if(isSection) {
							key = String.Empty;
							foreach(String setKey in temporaryDictionary.Keys) {
								// The pattern is not anchored, so the trimmed key part must equal
								// the dictionary key exactly; with keys "ID" and "ID2", a line
								// "ID2=5" is not taken for "ID".
								regex = new Regex(String.Format(KEY_AND_VALUE_REGEX_FORMAT, setKey));
								match = regex.Match(line);
								if(match.Success && match.Groups[GROUP_SECTION_KEY].Value.Trim() == setKey.Trim()) {
									key = setKey;
									break;
								}
							}
							// If no key matched, match still holds a failed result (the last
							// key's, or the header test's when no keys are left), so the line is
							// copied as it is.
							if(match.Success && match.Groups[GROUP_SECTION_KEY].Value.Trim() == key.Trim()) {
								sw.WriteLine(SECTION_VALUE_WRITE_FORMAT, key, temporaryDictionary[key]);
								// A matched line is rewritten as key=value without spaces.
								// Removing the key means a repeated line for it later in the
								// section is copied unchanged.
								temporaryDictionary.Remove(key);

							} else {
								sw.WriteLine(line);
							}
						} else {
							sw.WriteLine(line);
						}
					}
					// 対象カテゴリが存在しなかった場合は、カテゴリの追加
					if(!isFind) {
						sw.WriteLine(SECTION_NAME_WRITE_FORMAT, section.Section);
					}
					// 未追加の情報があった場合は追加する
					if(temporaryDictionary.Count > 0) {
						foreach(String setKey in temporaryDictionary.Keys) {
							sw.WriteLine(SECTION_VALUE_WRITE_FORMAT, setKey, temporaryDictionary[setKey]);
						}
						temporaryDictionary.Clear();
					}
					// 処理終了後、ファイルハンドルを閉じる
					sr.Close();
					sr.Dispose();
					sr = null;
					// Both files must be closed before the delete and move below. File.Move would
					// fail while the original path still exists, which is why the delete comes
					// first.
					sw.Close();
					sw.Dispose();
					sw = null;
					// (読込と書込のファイルを切り替える為)
					// 本ファイルを削除
					File.Delete(filePath);
					// 一時ファイル名から本ファイル名を変更
					File.Move(tempPath, filePath);
				} else {
					// セクション出力
					sw = new StreamWriter(File.Open(filePath, FileMode.Create, FileAccess.Write));
					// A new file gets trimmed section and key names, while the existing-file path
					// writes keys as the dictionary holds them.
					sw.WriteLine(SECTION_NAME_WRITE_FORMAT, section.Section.Trim());
					foreach(String key in section.Dictionary.Keys) {
						sw.WriteLine(SECTION_VALUE_WRITE_FORMAT, key.Trim(), section.Dictionary[key]);
					}
				}
			} catch(PathTooLongException) {
				result = SettingFileResult.FilePathTooLongError;
			} catch(UnauthorizedAccessException) {
				result = SettingFileResult.FileUnauthorizedAccessError;
			} catch {
				result = SettingFileResult.FileIOError;
			} finally {
				// In the new-file branch, this is where sw is closed, flushing the written lines.
				// After a rewrite, both streams are already null.
				if(sw != null) {
					sw.Close();
					sw.Dispose();
					sw = null;
				}
				if(sr != null) {
					sr.Close();
					sr.Dispose();
					sr = null;
				}
			}
			return result;
		}
	}
}
