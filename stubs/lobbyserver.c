/*
 * Stand-in for the game's lobby server, on the RakNet stand-in: lobbyserver <port> <name>...
 * Each client that connects becomes the next player (its index in the peer's list) with the next
 * name. Every client gets the player list whenever it changes; a private message is forwarded to
 * the player it names, tagged with its sender; a player who leaves is dropped. Each join, leave and
 * forwarded message is printed on standard output.
 */
#include "raknet.h"

#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

#define MAX_PLAYERS 256
#define MAX_TEXT 512

static bool present[MAX_PLAYERS];
static SystemAddress addresses[MAX_PLAYERS];

static void SendPlayers(RakPeer *peer, char **names)
{
    BitStream stream;
    unsigned char id = ID_LOBBY_PLAYERS;
    uint16_t count = 0;
    for (int i = 0; i < MAX_PLAYERS; i++)
        count += present[i];
    ConstructBitStream(&stream);
    WriteBits(&stream, &id, 8, true);
    WriteBits(&stream, (unsigned char *)&count, 16, true);
    for (uint16_t i = 0; i < MAX_PLAYERS; i++)
        if (present[i]) {
            WriteBits(&stream, (unsigned char *)&i, 16, true);
            EncodeString(GetStringCompressor(), names[i], MAX_TEXT, &stream, 0);
        }
    for (int i = 0; i < MAX_PLAYERS; i++)
        if (present[i])
            Send(peer, &stream, HIGH_PRIORITY, RELIABLE_ORDERED, 0, &addresses[i], false);
    DestroyBitStream(&stream);
}

static void ForwardMessage(RakPeer *peer, uint16_t sender, BitStream *input, char **names)
{
    uint16_t target;
    char text[MAX_TEXT];
    if (!ReadBits(input, (unsigned char *)&target, 16, true) || !DecodeString(GetStringCompressor(), text, MAX_TEXT, input, 0)
        || target >= MAX_PLAYERS || !present[target])
        return;
    BitStream output;
    unsigned char id = ID_LOBBY_PRIVATE_MESSAGE;
    ConstructBitStream(&output);
    WriteBits(&output, &id, 8, true);
    WriteBits(&output, (unsigned char *)&sender, 16, true);
    EncodeString(GetStringCompressor(), text, MAX_TEXT, &output, 0);
    Send(peer, &output, HIGH_PRIORITY, RELIABLE_ORDERED, 0, &addresses[target], false);
    DestroyBitStream(&output);
    printf("message %s -> %s: %s\n", names[sender], names[target], text);
}

int main(int argc, char **argv)
{
    if (argc < 3) {
        fprintf(stderr, "usage: lobbyserver <port> <name>...\n");
        return 2;
    }
    char **names = argv + 2;
    int nameCount = argc - 2;
    RakPeer *peer = CreateRakPeer();
    SocketDescriptor descriptor;
    ConstructSocketDescriptor(&descriptor, (uint16_t)atoi(argv[1]), NULL);
    if (!Startup(peer, MAX_PLAYERS, 30, &descriptor, 1)) {
        perror("lobbyserver");
        return 1;
    }
    setvbuf(stdout, NULL, _IOLBF, 0);
    printf("listening on %s\n", argv[1]);
    for (;;) {
        Packet *packet = Receive(peer);
        if (!packet) {
            usleep(10000);
            continue;
        }
        uint16_t index = packet->systemIndex;
        BitStream stream;
        unsigned char id;
        ConstructBitStreamFromData(&stream, packet->data, packet->length, false);
        ReadBits(&stream, &id, 8, true);
        if (id == ID_NEW_INCOMING_CONNECTION && index < nameCount && !present[index]) {
            present[index] = true;
            addresses[index] = packet->systemAddress;
            SendPlayers(peer, names);
            printf("join %u %s\n", index, names[index]);
        } else if (id == ID_LOBBY_LEAVE && index < nameCount && present[index]) {
            present[index] = false;
            SendPlayers(peer, names);
            printf("leave %u %s\n", index, names[index]);
        } else if (id == ID_LOBBY_PRIVATE_MESSAGE && index < nameCount && present[index]) {
            ForwardMessage(peer, index, &stream, names);
        }
        DestroyBitStream(&stream);
        DeallocatePacket(peer, packet);
    }
}
