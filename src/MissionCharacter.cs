/*
 * Maps each mission to the character shown for it, as a fixed table of small integer codes. The
 * timer component indexes the table by the player's current level, so the entry marked with
 * trailing number n in its comment sits at index n - 1. A private helper prints a list of numbered
 * placeholder entries to the console. Nothing here changes at run time.
 */
using UnityEngine;

public class MissionCharacter : MonoBehaviour {
	/// <summary>
	/// Character codes stored in the table and compared against by the timer component; the two
	/// values must stay distinct.
	/// </summary>
	public static readonly int POLICEMAN = 0;
	public static readonly int WAITRESS = 1;
	/// <summary>
	/// 155 entries, indexed by player level. For example, level 103 reads index 103, the entry
	/// commented 104, which is WAITRESS. A level equal to the length is handled by the caller
	/// before indexing.
	/// </summary>
	public static readonly int [] MISSION_CHARACTER = new [] {
		POLICEMAN, // 1
		POLICEMAN, // 2
		POLICEMAN, // 3
		POLICEMAN, // 4
		POLICEMAN, // 5
		POLICEMAN, // 6
		POLICEMAN, // 7
		POLICEMAN, // 8
		POLICEMAN, // 9
		POLICEMAN, // 10
		POLICEMAN, // 11
		POLICEMAN, // 12
		POLICEMAN, // 13
		POLICEMAN, // 14
		POLICEMAN, // 15
		POLICEMAN, // 16
		POLICEMAN, // 17
		POLICEMAN, // 18
		POLICEMAN, // 19
		POLICEMAN, // 20
		POLICEMAN, // 21
		POLICEMAN, // 22
		POLICEMAN, // 23
		POLICEMAN, // 24
		POLICEMAN, // 25
		POLICEMAN, // 26
		POLICEMAN, // 27
		POLICEMAN, // 28
		POLICEMAN, // 29
		POLICEMAN, // 30
		POLICEMAN, // 31
		POLICEMAN, // 32
		POLICEMAN, // 33
		POLICEMAN, // 34
		POLICEMAN, // 35
		POLICEMAN, // 36
		POLICEMAN, // 37
		POLICEMAN, // 38
		POLICEMAN, // 39
		POLICEMAN, // 40
		POLICEMAN, // 41
		POLICEMAN, // 42
		POLICEMAN, // 43
		POLICEMAN, // 44
		POLICEMAN, // 45
		POLICEMAN, // 46
		POLICEMAN, // 47
		POLICEMAN, // 48
		POLICEMAN, // 49
		POLICEMAN, // 50
		POLICEMAN, // 51
		POLICEMAN, // 52
		POLICEMAN, // 53
		POLICEMAN, // 54
		POLICEMAN, // 55
		POLICEMAN, // 56
		POLICEMAN, // 57
		POLICEMAN, // 58
		POLICEMAN, // 59
		POLICEMAN, // 60
		POLICEMAN, // 61
		POLICEMAN, // 62
		POLICEMAN, // 63
		POLICEMAN, // 64
		POLICEMAN, // 65
		POLICEMAN, // 66
		POLICEMAN, // 67
		POLICEMAN, // 68
		POLICEMAN, // 69
		POLICEMAN, // 70
		POLICEMAN, // 71
		POLICEMAN, // 72
		POLICEMAN, // 73
		POLICEMAN, // 74
		POLICEMAN, // 75
		POLICEMAN, // 76
		POLICEMAN, // 77
		POLICEMAN, // 78
		POLICEMAN, // 79
		POLICEMAN, // 80
		POLICEMAN, // 81
		POLICEMAN, // 82
		POLICEMAN, // 83
		POLICEMAN, // 84
		POLICEMAN, // 85
		POLICEMAN, // 86
		POLICEMAN, // 87
		POLICEMAN, // 88
		POLICEMAN, // 89
		POLICEMAN, // 90
		POLICEMAN, // 91
		POLICEMAN, // 92
		POLICEMAN, // 93
		POLICEMAN, // 94
		POLICEMAN, // 95
		POLICEMAN, // 96
		POLICEMAN, // 97
		POLICEMAN, // 98
		POLICEMAN, // 99
		POLICEMAN, // 100
		POLICEMAN, // 101
		POLICEMAN, // 102
		POLICEMAN, // 103
		WAITRESS, // 104
		WAITRESS, // 105
		WAITRESS, // 106
		POLICEMAN, // 107
		POLICEMAN, // 108
		POLICEMAN, // 109
		WAITRESS, // 110
		POLICEMAN, // 111
		POLICEMAN, // 112
		POLICEMAN, // 113
		POLICEMAN, // 114
		POLICEMAN, // 115
		POLICEMAN, // 116
		POLICEMAN, // 117
		POLICEMAN, // 118
		POLICEMAN, // 119
		POLICEMAN, // 120
		WAITRESS, // 121
		WAITRESS, // 122
		POLICEMAN, // 123
		POLICEMAN, // 124
		POLICEMAN, // 125
		WAITRESS, // 126
		WAITRESS, // 127
		WAITRESS, // 128
		POLICEMAN, // 129
		POLICEMAN, // 130
		POLICEMAN, // 131
		POLICEMAN, // 132
		WAITRESS, // 133
		POLICEMAN, // 134
		POLICEMAN, // 135
		WAITRESS, // 136
		POLICEMAN, // 137
		POLICEMAN, // 138
		WAITRESS, // 139
		POLICEMAN, // 140
		POLICEMAN, // 141
		POLICEMAN, // 142
		POLICEMAN, // 143
		WAITRESS,  // 144
		POLICEMAN, // 145
		POLICEMAN, // 146
		POLICEMAN, // 147
		POLICEMAN, // 148
		WAITRESS,  // 149
		WAITRESS,  // 150
		POLICEMAN, // 151
		POLICEMAN, // 152
		POLICEMAN, // 153
		POLICEMAN, // 154
		POLICEMAN, // 155
	};

	void Start () {
	}

	/// <summary>
	/// Builds one string with 150 entries, i from 1 to 150, each a "// i" line followed by a
	/// "POLICEMAN, " line, and prints it to the console. The string is grown by concatenation in
	/// the loop.
	/// </summary>
	private void GenerateEmptyMissions() {
		string str = string.Empty;
		for (int i = 1; i < 151; i++) {
			str += "// " + i + "\nPOLICEMAN, \n";
		}
		print (str);
	}
}
