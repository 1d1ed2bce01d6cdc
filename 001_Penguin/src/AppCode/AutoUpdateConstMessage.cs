/*
 * Japanese message texts and the error title used by the update and maintenance checks; Message is
 * set at run time by MaintenanceCheck.
 */
namespace Penguin.AppCode
{
	internal class AutoUpdateConstMessage
	{
		public const string ERROR_MSG = "バージョンチェックに失敗しました。\n通信環境をご確認のうえ再度操作をお試しください。";

		public static string ErrorTitle = js.bta(290335);

		public static string Message = "";

		public const string ERROR_UPDATE_MSG = "アプリケーションのバージョンアップをキャンセルしました。\r\nアプリケーションを終了します。";

		public const string ERROR_MAINTENANCE_MSG = "システムのメンテナンス中です。\nしばらくしてから再度アプリの起動を行なってください。";
	}
}
