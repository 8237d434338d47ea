/*
 * Holds the mission briefing texts in a static, read-only array that other code can read by index
 * without an instance of this component. A briefing may contain the placeholder token held in
 * HACKER_NAME_PREFIX, and Unity rich-text color tags that highlight technical terms. The component
 * itself does nothing at runtime: Start is empty. GenerateEmptyMissions only prints a block of C#
 * source text to the console: numbered, empty string entries shaped for pasting into an array
 * initializer.
 */
using UnityEngine;

/// <summary>
/// It derives from MonoBehaviour, so it can sit on a GameObject and call print. The data it holds
/// is static: reading MISSION_TEXT or HACKER_NAME_PREFIX needs no attached instance, and every copy
/// of the component shares the same array and token.
/// </summary>
public class MissionsText : MonoBehaviour 
{
    /// <summary>
    /// The briefings repeat this placeholder as a literal inside each string instead of building it
    /// from this field. If you change this value without editing every briefing that contains the
    /// token, the old token stays in the text, and any name substitution keyed on this field stops
    /// matching it.
    /// </summary>
    public static readonly string HACKER_NAME_PREFIX = "<HACKER_NAME>";

    /// <summary>
    /// The array is indexed from zero, while the trailing comments count from one. So the entry
    /// marked 1 is MISSION_TEXT[0] and the entry marked 100 is MISSION_TEXT[99]. After that the
    /// trailing numbering restarts at 1, so the second entry marked 1 is MISSION_TEXT[100]. static
    /// readonly fixes only the array reference, not its elements, so any code can overwrite a
    /// briefing in place and every reader sees the change. The &lt;color=yellow&gt; tags render as
    /// colored words only in a text component with rich text enabled; elsewhere they show as
    /// literal text.
    /// </summary>
    public static readonly string[] MISSION_TEXT = 
    {
		"Hello <HACKER_NAME>, we start with a simple mission: LOCATE and DELETE the file \"HackJackSpider.jsji\" stored on police <color=yellow>server</color> named \"Octopus\".",//1
		"Hello <HACKER_NAME>, here's your new mission. Check the bank account status for person named \"Gydiarru Ferreru\".",//2
		"<HACKER_NAME>, your new mission is to stop the <color=yellow>DDoS</color> attack over the police server named \"Pizzone\".",//3
		"\"Barone\" is a notorious criminal who will wire-transfer a huge amount of \"dirty\" money to a company named \"Dogs And Pizza\". Track the bank transaction!",//4
		"The police station has received important email from anonymous person. Trace the email sender's location!",//5
		"<HACKER_NAME> we have a big problem! Someone took over control of the traffic lights on \"Harsbingown Avenue\". Do something quick!",//6
		"<HACKER_NAME> we received <color=yellow>encrypted</color> file from our spy. Try to <color=yellow>decrypt</color> it.",//7
		"Hi <HACKER_NAME>, please fix the issue with the <color=yellow>SQL Injection</color> on the government website \"www.help.childrenz.gov\". I'll provide you with any information or data needed.",//8
		"Our antivirus team is trying to fix and open a very important virus-infected file, but they just can't make it happen. <HACKER_NAME> I trust you and I am sure you can do it!",//9
		"Hi <HACKER_NAME> our vehicle speed radar has been hacked. Please fix it!",//10
		"Hello, how are you <HACKER_NAME>? I brought you a cellphone. We need you to \"break\" into it and download the data.",//11
		"Did you know that you can install <color=yellow>encrypted</color> file on a Smart TV? Please try to <color=yellow>decrypt</color> that file. It's on the TV I just brought.",//12
        "The main Wall Street database has been virus-hacked. It's an evil virus that changes the value of stock shares. Make sure to find and \"destroy\" it before it's too late.",//13
        "Chapter 2 of the Wall Street database issue: a company named \"Micruazi\" has lost 325,000,000 USD, due to the vanishing of important files. Please restore the lost files.",//14
        "Chapter 3 of the Wall Street database issue: <HACKER_NAME>, another company lost 199,000,000 USD so far. 49 important servers are being attacked, please try to stop the attackers. ",//15
        "Hi <HACKER_NAME>, the well known channel \"MTT-TV\" was attacked today by a hacker who is planning to ruin tonight's top show \"Mr. John Miller Junior\". You have the full power to stop him.",//16
        "Did you read the News? A virus named \"Katarzhina-K\" goes for the <color=yellow>CPU</color> of any computer and makes it \"break\". You need to find a way to stop this madness.",//17
        "Ohhhh another virus with strange name \"Augusta-JD\"! This time the virus attacks the Gamer Video Cards. You know what to do!",//18
        "Hello <HACKER_NAME>, a hacker named \"Poizan-Fish\" is trying to take over control of the TV satellite with number: \"BG-4322-ZZ-X21-GRK\", please stop him before it's too late.",//19
        "The director of \"Young Mechanics High School\" asked me to find out which of the students has changed the assessment scores in the database.",//20
        "Hi <HACKER_NAME>, we received another phone call for a bomb placed inside \"Young Mechanics High School\". It turned out to be the usual fake situation. Please find out who makes these phone calls.",//21
        "We received a call from \"Union Asuty Bank\". Apparently a hacker took over 96 bank accounts. Your job is to track him before clients' money is gone!",//22
        "Another hacker is attempting to steal information for random bank accounts. This time in the \"World Bank Of Incogy\". Find and stop the attacker!",//23
        "In the neighborhood of \"South Philly\" some hacker group is illegally monitoring the landline phone calls of all locals. Track the criminals.",//24
        "The ATM on \"Eskobar 14 Avenue\" has been hacked into. Here's the code for the ATM's remote access \"192-168-009-111-22\". Stop the attacker!",//25
        "Hi <HACKER_NAME>, somebody is trying to hack the \"NAD832\" satellite with coordinates \"53.49 deg Latitude, -39.93 deg Longitude, 20154.4 km Altitude\". Find and stop the attacker!",//26
        "Another satellite attack is taking place. The target is \"SVN 6412\" with coordinates \"31.88 deg Latitude, 6.48 deg Longitude, 20224.3 km Altitude\". Find and stop the attacker!",//27
        "<HACKER_NAME>, you must stop and clean the virus named \"Exec-Petrl@Comp\". The virus aims to destroy 5 ships in the \"Black Sea\". Do everything to destroy it.",//28
        "The electricity control on \"Glass Go 5E\" street has been taken over by a hacker known as \"El-Spot-Destoyer\". Locate him.",//29
        "The government has lost control over satellite \"TR-GOV 12\". Create an <color=yellow>exploit</color> to help us take control back in our hands.",//30
        "Hmmm a well known hacking squad makes suspicious amounts of money by selling surveillance software. Collect information about them.",//31
        "A hacker named \"Trans Zero\" has uploaded an app \"Save Your Time\" to the main mobile app stores. The app is kind of hidden spyware that steals bank account information from its users. Please check app functionality.",//32
        "Hi <HACKER_NAME>. Another suspicious app has been uploaded on the mobile app stores. Its title is \"Come And Get Me\". Check the app and find out where it sends the collected data.",//33
        "A big hacker attack happened with the \"OVV\" company. Hackers have affected 21.5 million personal records. It is so hard I know, but you need to fix the database.",//34
        "Hi <HACKER_NAME>, informer of ours gave me a USB stick with previously stolen online bank accounts. Make an app that sends email to every user on the list asking them to change their passwords.",//35
        "\"Kevin Rule\" is a young and smart hacker. He hacked into the national lottery database and \"made\" himself a Porsche winner last Monday. Find out how he did this?",//36
        "Hi <HACKER_NAME>, a huge <color=yellow>DDoS</color> attack is taking place at the moment over one of the \"National Worker Ids\" police server. Please stop the attack.",//37
        "Anonymous citizen reported that the public wi-fi network in \"Fiesti Coffee\" cafeteria has been hacked. No client's passwords, emails, bank accounts are safe. Fix that.",//38
        "Group of hackers did a very bad <color=yellow>DDoS</color> attack over the SF airport computer servers. Almost 1000 people missed their flights due to that. Fix the issue.",//39
        "\"Confiture\" is the latest internet <color=yellow>worm</color> that takes over control of home computers using <color=yellow>botnet</color>. You must create \"Confiture Removal Tool\" to save as many computers as possible.",//40
        "We found a <color=yellow>crack</color> for the well known racing game \"Need For Race - Unlimited\". The user's computer becomes a part of a <color=yellow>botnet</color> network. Make a \"Removal Tool\" to help the infected gamers.",//41
        "\"John Travis\" is the hacker who sent fake text messages to the Minister of Defence. The aftermath of this is the already activated system launch of shuttle \"CS-US-777\". You have 10 hours to stop the system.",//42
        "Hi <HACKER_NAME>, the social network \"Fatebook\" is down for 15 hours. Help them locate the offender and also fix the network issue.",//43
        "A computer virus \"Smith\" is spreading via email. It forwards the user to a web page which collects sensitive info such as bank accounts, passwords and emails. We need to stop the spreading of this virus email.",//44
        "Someone is trying to take over control of music TV network \"DJBeats Audio\". The attacker is trying to play offensive videos on air and management of the TV channel asked us to find and stop the hacker.",//45
        "Hey <HACKER_NAME>, I'm bringing you a tablet than needs to be unlocked. Inside you will find bank accounts, pictures of victims, emails etc... I need these data as soon as possible.",//46
        "The telecom company \"Di-Mobile\" has complained that someone regularly steals Internet <color=yellow>bandwidth</color> and sells it to people illegally. Find the person who does that.",//47
        "Hey <HACKER_NAME>, we receive an <color=yellow>encrypted</color> email address, try to <color=yellow>decrypt</color> the attachments. It's very important!",//48
        "Wow, surprising hack attack is taking place over satellite \"DPRN 124\". Stop the attackers and make a <color=yellow>Firewall</color> to protect it from future attacks.",//49
        "The <color=yellow>web service</color> of \"www.bank-and-security-info.com\" is unavailable due to hacker attacks. Create a <color=yellow>Firewall</color> to protect the web site against another attack.",//50
        "Another group of hackers attacked the same web site \"www.bank-and-security-info.com\". This time they are trying to steal the whole database with client's usernames and passwords. Stop the attackers.",//51
        "Police antivirus software was <color=yellow>decompiled</color> and the hacker who did that shared the source code on Internet. Find the man who did that and change the source code of our antivirus software.",//52
        "The web page of a famous singer was attacked last night and the attacker changed the tour dates info. Fix the vulnerability of the web site.",//53
        "Hey <HACKER_NAME>, I brought you a DVD. There is a password protected ZIP file on it. I need the data extracted as soon as possible!",//54
        "We received a video file from our spy but we could not watch it. It says that the file is corrupted. Please try to open it for us.",//55
        "Hi <HACKER_NAME>, somebody locked our web server configuration. Please unlock the server.",//56
        "Access remotely the system \"IZOT-SYS\" and place on it all important data files that I gave you. Our agent must get this information tomorrow. Be Careful!",//57
        "We could not read the <color=yellow>GPS</color> coordinates that \"NZSA\" sent to us. I'm giving you the files, please do everything to read them.",//58
        "It seems someone is trying to delete his personal records from one of our servers. Please find who this hacker is and fix the server vulnerability.",//59
        "\"Siphon\" is a hacker who steals data from private WiFi networks. We can not catch him but you are better than us. Use your good power to locate this hacker.",//60
        "Hi <HACKER_NAME>, a colleague of yours sent us an email saying that we've got <color=yellow>SQL Injection</color> on the central server. Please fix this vulnerability.",//61
        "Database on Wall Street is hacked once again. This time it's a virus that deletes everything single bit of data connected to stock shares. Please find and destroy the virus. Locate the attackers as well.",//62
        "In a neighborhood of \"North Philly\" a hacker with the alias \"Ommir\" tries to monitor all local WiFi networks. Locate the criminal.",//63
        "We received a call from \"United Zero Bank\" saying that some hacker was trying to steal 200 company bank accounts from our servers. Locate the hacker.",//64
        "\"Luiz Carol\" is a notorious criminal who is expected to transfer 50,000,000 USD to an offshore company titled \"Gravity K.O.\". Track this wire-transaction!",//65
        "The ATM on \"Sefan Turring 4A\" street has been hacked. Here's the remote access code of the ATM: \"4-121-51-2-44\". Locate the attacker!",//66
        "Motor company \"Tesll\" complained about hackers who penetrated in their networks and stole important plans for future super cars. Finds the hackers.",//67
        "Hey <HACKER_NAME>, there's a big <color=yellow>DDoS</color> attack on a small company titled \"Your Data Is In Save Place Ltd\". Help them to stop the attack.",//68
        "Information from our spy: Tomorrow the \"Bank Of Babymama\" is expected to be hacked. Criminal's goal is to download all bank accounts. You must protect the bank.",//69
        "Hello, how are you <HACKER_NAME>? I brought you a smartphone, please try to <color=yellow>decrypte</color> the file \"DxDiag.hash\" located on the SD Card.",//70
        "Hello <HACKER_NAME>, I brought you a full <color=yellow>exploit</color> file for the security system \"Spy Sisi Admin\". Fix the vulnerability of this system.",//71
        "<color=yellow>SQL Injection</color> hit the \"www.spy-sisi-admin.com\" web site. Find the hackers and secure the web site better.",//72
        "I brought you a Smart TV that contains important <color=yellow>encrypted</color> photos. Please try to <color=yellow>decrypt</color> all photos.",//73
        "Police confiscated about 200 computers from a company that illegally stores <color=yellow>encrypted</color> bank account numbers. <color=yellow>Decrypt</color> the information.",//74
        "Hey <HACKER_NAME>, fix the <color=yellow>SQL Injection</color> on the government web site \"www.help.single.mothers.gov\". I will provide you with all the data you need.",//75
        "A computer virus \"Jolly\" is spreading via email. It forwards the user to a web page which collects sensitive info such as bank accounts, passwords and emails. We need to stop the spreading of this virus email.",//76
        "The music TV network \"Wow Audio Songs\" has been hacked. Hackers control the TV broadcast. Locate the attackers.",//77
        "Police has been watching \"Carlos Santiago JJ\" for quite a long time. We just got important information that he will transfer 80,000,000 USD to an offshore company titled \"Steel Bridges\". Track the wire-transfer!",//78
        "Hello <HACKER_NAME>, a hacker named \"Fish Fisherman\" is trying to take over control of the TV satellite: \"GG-3112-Z1-522-TRT\". Please stop him quick.",//79
        "Hi <HACKER_NAME>, we received a fake bomb call for \"Young Engineers High School\". Please track the caller.",//80
        "A group of hackers is placing attack on the garage doors system of many people on \"Houmsbiri 4A Avenue\". The attack opens automatically all garage doors. Locate the hackers!",//81
        "Did you watch the News? A virus titled \"Mellisa OZI\" aims for the <color=yellow>HDD</color> of all infected computers. Create \"Mellisa OZI Removal Tool\".",//82
        "A group of hackers invaded web site named \"www.driver-detector-now.com\" and disabled the <color=yellow>Firewall</color>. Turn the <color=yellow>Firewall</color> back on and protect the web site from future invasions.",//83
        "Hey <HACKER_NAME>, I brought you an <color=yellow>encrypted</color> database file. You need to <color=yellow>decrypte</color> everything and open the file.",//84
        "The <color=yellow>web service</color> of \"www.stophacking-everything.com\" is attacked by hackers. Make a <color=yellow>Firewall</color> to protect the web site from future attacks.",//85
        "Wow big hack attack over satellite \"AGATA-55\". Stop the attack and secure the satellite.",//86
        "\"Inno Inni\" is a video card company. A hacker named \"Fucc VGA11\" broke the latest VGA <color=yellow>driver</color> for \"Inno Inni GTY912\" model, and he is now spreading his own version of the <color=yellow>driver</color> on Internet. Locate him.",//87
        "Hey <HACKER_NAME>, we found out that one of our plane has been hacked into, and they crew are losing control at the moment. Please locate the hacker and take over control of the plane.",//88
        "Hello <HACKER_NAME>, somebody has bugged our police radio and now \"Channel 7\" has been monitored. Find out who did that and locate him as soon as possible.",//89
        "Hmmm a suspicious hacking squad makes a lot of money by selling fake (and of course illegal) accounting software. Collect information about them.",//90
        "The ATM on \"Country 5 Avenue\" has been hacked. The code \"225-338-19-3-44\" is for ATM's remote access. Locate the attacker!",//91
        "Police confiscated about 100 smartphones from a company that stores <color=yellow>encrypted</color> illegal bank account data on phones' SDCard. <color=yellow>Decrypt</color> the information.",//92
        "Satellite \"ZZAD812\" has been hacked into. Here is the coordinates \"383.49 deg Latitude, -59.12 deg Longitude, 21555.1 km Altitude\". Fix that.",//93
        "The director of \"Young Engineers High School\" asked me to find out which of his students has changed the assessments in school's database.",//94
        "Hi <HACKER_NAME>, a huge <color=yellow>DDoS</color> attack is taking place on one of our police servers named \"Children In Kindergartens Ids\". Stop the attackers.",//95
        "Secret information has been downloaded from one of our servers (photos, information, criminal records, etc). Can you find out who the hacker is?",//96
        "\"Diamond VGA\" is a computer video cards company. A hacker named \"Reset VGA00\" broke the latest VGA <color=yellow>driver</color> for \"Diamond VGA N101\" model, and he is now spreading his own version of the <color=yellow>driver</color> on Internet. Locate him.",//97
        "Hey <HACKER_NAME>, we received an <color=yellow>encrypted</color> email address, from our spy. Try to <color=yellow>decrypt</color> the email address. It's important!",//98
        "A satellite titled \"D2D111\" has been hacked into. Here is the coordinates \"44.33 deg Latitude, -51.16 deg Longitude, 23121.2 km Altitude\". Fix that.",//99
        "Be prepared to stop the biggest <color=yellow>DDoS</color> attack on the planet. Wall Street will be disconnected from everything in 1 hour. Do everything possible to protect them.",//100
        "Hi <HACKER_NAME>, my name is Petty. The police officer told me you could help me. I have fully locked my phone by mistake. Can you please try to unlock it? ",//1
        "Hi again <HACKER_NAME>, I've lost my dog. He's got a <color=yellow>GPS</color> tracker on his collar. Can you locate him?",//2
        "Hey <HACKER_NAME> I've got a task for you. My boss wants to secure the \"www.sell-colorfulballs.com\" website from an expected <color=yellow>SQL Injection</color>.",//3
        "Hello <HACKER_NAME>, how are you? I have a mission for you. Please check this USB memory stick and see what information we've got on it? Even if it needs <color=yellow>decryption</color> make it happen!",//4
        "Our secretary's computer was infected with <color=yellow>Malware</color> \"Cash-Cash\". Please clean it up and make a removal tool.",//5
        "We just confiscated a laptop. I need you to download all URL history from it. There is only one problem - the user has been in Incognito mode while surfing the net.",//6
        "Hello <HACKER_NAME>, somebody gained access to my email address and deleted all my messages. Please find a way to restore them. Thank you :* ",//7
        "The internet browser <color=yellow>Add-on</color> \"Save Surfing\" steals emails and passwords. Please protect users from future stealing of their sensitive info.",//8
        "The daily news channel \"News-BGG\" was affected by the hacker attack last night. Please protect them from future attacks.",//9
        "A youngster who believes he's a big time hacker makes \"free\" phone calls to different countries in the European Union. Please stop this!",//10
        "One of the largest local online bookstores was hacked last night. Please protect them from future attacks.",//11
        "The search engine \"www.search-alta.com\" collects unauthorized information from its users. Please make an <color=yellow>Add-on</color> that protects most users.",//12
        "Hackers attempt to crash a \"NSSI\" drone into Pacific Ocean was successful. 296 GB of data is leaked. Try to protect better the other drones.",//13
        "Someone is trying to inject a \"bad\" piece of code into the system of a very important police server titled \"Police Pix Ids\". Please stop the intruder.",//14
        "Our agency was wirelessly hacked by a drone that has collected video data. Please track the location of the drone before it's too late.",//15
        "All smartphone devices wearing chipset \"Intl-33\" could be hacked by the new malware \"Spy-Smart\". Please make a protection tool.",//16
        "Last night hackers hit the power grid of the city. You have to turn it up again.",//17
        "Hello <HACKER_NAME>, I have an issue with my computer. It turned out that a friend of mine sent me virus infected pictures and now I can not open anything on my computer. Please fix that for me.",//18
        "Hey I brought you my <color=yellow>Hard Drive</color>. I can not access my information inside. Please do something about it. Thank you :*",//19
        "Hi <HACKER_NAME> someone gained unauthorized access to the Smart Phone App Store service and reroutes all in-app purchase payments to a well-hidden bank account. Find the person responsible for this.",//20
        "By opening a dubious website you usually crash the system of your smart phone. Police want to know who created the code.",//21
        "The application on Smart Phone App Store titled \"Smart Artificial Intelligence\" steals your data and sends it to unrecognized servers. Find where the data is stored.",//22
        "Hey <HACKER_NAME>, my tablet is fully locked. Please find a way to unlock it. I tried 50 different patterns and obviously success is not on my side. :(",//23
        "My classmate \"Niko\" gave me this locked smartphone. Please unlock it.",//24
        "My vehicle auto-lock system is broken. I can not open my car. Could you please fix it for me? Thank you :*",//25
        "We receive tens of thousands of calls from people whose computers have been infected by a virus that causes flickering of their screens. Please make an \"antidote\".",//26
        "Hackers have attacked the wi-fi network of \"Teddy's Coffee\". They have stolen login and bank accounts info from clients who have used internet in the cafeteria. Please fix the network and find the hacker who did that!",//27
        "We have a big problem! Some youngster hacked the city lottery and \"earned\" 15 million dollars. Help us locate him…",//28
        "Hi <HACKER_NAME>, a huge <color=yellow>DDoS</color> attack is taking place at the moment over \"Criminal People Ids\" police server. Please stop the attack.",//29
        "Hi <HACKER_NAME>, I can not go home. My home remote control is broken. Please fix it! I will come back tomorrow. Tonight I'll stay at friends'.",//30
        "The virus with unusual title \"SKY-CLOUD\"! attacks the cell phone SDCards. You must create \"SKY-CLOUD Removal Tool\" to protect as many cell phones as possible.",//31
        "We received a call from \"National Georgia Bank\". Apparently a hacker took over 488 bank accounts. Your job is to track him before clients' money is gone!",//32
        "Hi <HACKER_NAME>, it's me Petty. I have a problem again: Yesterday my smart TV software was hacked. I was watching a movie when a message popped on the screen. It reads \"Your TV has been hacked! This is a virus\".",//33
        "I brought you a MP3 player that contains important <color=yellow>encrypted</color> audio files. Please try to <color=yellow>decrypt</color> all mp3 files.",//34
        "156 computers of the \"National Observatory\" have been hacked into and hackers have extracted important information about the infinite electricity research. Please help us restore the missing information.",//35
        "Hi <HACKER_NAME>, it's me Petty! Please help me with my homework for the next Friday. The teacher asked us to do a brief explanation of the <color=yellow>C++</color> programming language functions.",//36
        "It seems someone is trying to delete 30 criminal records from one of our servers. Please find who this hacker is and fix the server vulnerability.",//37
        "We have a big problem. A hacker has gained access to the city lottery database \"won\" a brand new Porsche. Help us locate him…",//38
        "\"James Merkurzi\" is a notorious criminal who is expected to transfer 100,000,000 USD to an offshore company titled \"ERR Holding.\". Track this wire-transaction!",//39
        "A hacker attack on the government computer network took place 30 minutes ago. Hackers got remote access to a nuclear facility somewhere in desert. Please locate the intruders.",//40
        "Hi <HACKER_NAME>, it's me Petty! My friend Jennifer has lost her dog two days ago. He was last seen in Central Park. The dog has got a <color=yellow>GPS</color> on the collar. Please help us locate him.",//41
        "Hi <HACKER_NAME>, we received a fake bomb call for \"Sport & Discipline High School\". Please track the caller.",//42
        "A student hacker regularly steals personal data from the \"Downingtown School\" computer system and downloads files that contain the names and Social Security numbers of more than 41,000 district residents. Please locate the hacker. ",//43
        "One of the biggest web sites that sells \"Online Tickets\" was hacked yesterday. Thousands of purchases has been deleted from the database. Please help them to recover the losses.",//44
        "Many servers of the Internet provider \"Cool Dox\" were infected by a spyware virus that extracts certain information. Please stop this virus before it's too late.",//45
        "Hi <HACKER_NAME>, it's me Petty! Please help me with my homework for the next Monday. The teacher asked us to do a brief explanation of the <color=yellow>PHP</color> programming language functions.",//46
        "Hi <HACKER_NAME>. Last night Betty's computer was hacked by an email virus. It ruined important information on the <color=yellow>Hard Drive</color>. Can you recover it?",//47
        "\"www.pay-yourjaans.com\" web site was hacked by a large <color=yellow>botnet</color> network. Find out who controls the network and locate the hacker.",//48
        "The ATM on \"6 RTown Avenue\" has been hacked. The code \"111-451-19-3-24\" is for ATM's remote access. Locate the attacker!",//49
        "Police confiscated about 150 computers from a company that stores <color=yellow>encrypted</color> illegal bank account information. <color=yellow>Decrypt</color> the information.",//50
        "50 computers in the main NAVY base were hacked by a <color=yellow>DDoS</color> attack and that \"confused\" navigating many ships located in the Black Sea. Fix that quick!",//51
        "200 computers of the \"National Observatory\" were hacked and hackers have extracted important information about alien life forms. Please help us restore the missing information."//52
    };

    /// <summary>
    /// Unity calls this once before the component's first frame, but it has no effect, so the
    /// component adds no startup or per-frame behavior.
    /// </summary>
    void Start()
    {
    }

    /// <summary>
    /// Writes scaffolding text to the console. For each index from 101 through 200 it emits a
    /// numbered comment line followed by an empty string literal and a comma, ready to paste into
    /// an array initializer of the same shape as MISSION_TEXT. It reads and changes no state of the
    /// class.
    /// </summary>
    void GenerateEmptyMissions()
    {
        // The text starts empty, so the first append produces just the entry for 101, with nothing
        // before it.
        string missions = string.Empty;

        // The upper bound is exclusive, so i runs from 101 to 200 and the loop produces exactly
        // 100 entries.
        for (int i=101; i<201; i++)
        {
            // For i = 101 this appends //, a space, 101 and a newline, then two double quotes, a
            // comma and another newline. Pasted into source, that becomes the line // 101 followed
            // by an empty string literal with a trailing comma. The escaped quotes in the literal
            // produce the quotes in the output. Each += builds a new string from the previous one
            // plus the new piece.
            missions += "// " + i + "\n\"\",\n";
        }

        // MonoBehaviour.print forwards to Debug.Log, so the whole block appears as one multi-line
        // console message to copy from.
        print(missions);
    }

}
