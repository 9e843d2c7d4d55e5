/*
 * Builds CommandPacket values from a domain code and a command code. Each factory pairs its fixed
 * DomainType member with the given command enum, casts both to byte and passes them to the
 * CommandPacket constructor. The byte casts keep only the low 8 bits of each enum value in an
 * unchecked context.
 */
namespace GarriNix.StickAnalyzerForCan.Device.Command {
	/// <summary>コマンドクリエイタ実装クラス</summary>
	static class CommandCreator {
		/// <summary>CANコントローラーで使用するコマンドを生成します。</summary>
		/// <param name="command">コマンド</param>
		/// <returns>生成されたコマンド</returns>
		public static CommandPacket CreateCanCommand(CanCommand command) {
			return new CommandPacket((byte)DomainType.Can, (byte)command);
		}
		/// <summary>システムで使用するコマンドを生成します。</summary>
		/// <param name="command">コマンド</param>
		/// <returns>生成されたコマンド</returns>
		public static CommandPacket CreateSystemCommand(SystemCommand command) {
			return new CommandPacket((byte)DomainType.System, (byte)command);
		}
		/// <summary>内部で使用するコマンドを生成します。</summary>
		/// <param name="command">コマンド</param>
		/// <returns>生成されたコマンド</returns>
		public static CommandPacket CreateInternalCommand(InternalCommand command) {
			return new CommandPacket((byte)DomainType.Internal, (byte)command);
		}
		/// <summary>メンテナンスで使用するコマンド</summary>
		/// <param name="command">コマンド</param>
		/// <returns>生成されたコマンド</returns>
		public static CommandPacket CreateMaintenanceCommand(MaintenanceCommand command) {
			return new CommandPacket((byte)DomainType.Maintenance, (byte)command);
		}
	}
}
